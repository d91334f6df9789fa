/*
 * Wraps authenticated JSON calls to a web API that search jobs, fetch job print data, fetch job
 * label data and list job statuses. Each static method builds its own HttpClient from
 * StaticKeys.BaseApiUri and StaticKeys.CurrentUserToken, so both must be set before any call. The
 * three POST methods serialize a request model, deserialize a list into a result wrapper and mark
 * success with Result. The GET method returns its list directly. Exceptions are shown in an error
 * box and the default result is returned.
 */
using JallaDex.API.Model;
using JallaDex.Common;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace JallaDex.API
{
    public class APICallJob
    {


        /// <summary>
        /// Posts the search filters and, on a 2xx reply, returns the matching jobs in JobsList with
        /// Result true and an empty Message. For example, a 401 reply gives Result false, Message
        /// "Unauthorized" and a null JobsList.
        /// </summary>
        public static async Task<OnlineJobConsignmentViewModelResult> SearchJobList(SearchVM model)
        {
            // Result starts false, so both the non-2xx branch and the exception path report
            // failure without setting it again.
            OnlineJobConsignmentViewModelResult result = new OnlineJobConsignmentViewModelResult() { Result = false };
            try
            {
                using (var client = new HttpClient())
                {
                    // Relative request paths are resolved against this base by Uri rules. A base
                    // ending in a slash keeps its last segment; without the trailing slash, that
                    // segment is replaced by the request path.
                    client.BaseAddress = new Uri(StaticKeys.BaseApiUri);
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    // The token is read at this moment, so a token changed elsewhere is picked up
                    // by the next call.
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", StaticKeys.CurrentUserToken);

                    // Newtonsoft's default settings write null properties as JSON null, so every
                    // SearchVM filter is sent whether set or not.
                    string json = JsonConvert.SerializeObject(model);
                    StringContent content = new StringContent(json, Encoding.UTF8, "application/json");

                    var response = await client.PostAsync("api/OnlineConsignment/WinAppSearchConsignmentList", content);
                    if (response.IsSuccessStatusCode)
                    {
                        // If the body is the JSON literal null, JobsList becomes null even though
                        // Result is then set to true.
                        result.JobsList = JsonConvert.DeserializeObject<List<OnlineJobConsignmentViewModel>>(await response.Content.ReadAsStringAsync());
                        result.Message = "";
                        result.Result = true;
                    }
                    else
                    {
                        // StatusCode.ToString() gives the enum name, such as "NotFound" for 404,
                        // or the bare number for a code the enum does not name.
                        result.Message = response.StatusCode.ToString();
                    }
                }

            }
            catch (Exception ex)
            {
                // A bad base URI, a failed connection or malformed JSON ends up here. The modal
                // box blocks until it is dismissed, and the method then returns with Result false
                // and Message null.
                MessageBox.Show(ex.ToString(), "error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return result;
        }


        /// <summary>
        /// Follows the same flow as SearchJobList, but sends job ids to the print endpoint. Full
        /// job records, each with its nested JobItems list, come back in AppJobVMs.
        /// </summary>
        public static async Task<AppJobVMResult> GetConsignmentPrintData(AppJIdsVM model)
        {
            AppJobVMResult result = new AppJobVMResult() { Result = false };
            try
            {
                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(StaticKeys.BaseApiUri);
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", StaticKeys.CurrentUserToken);

                    string json = JsonConvert.SerializeObject(model);
                    StringContent content = new StringContent(json, Encoding.UTF8, "application/json");

                    var response = await client.PostAsync("api/OnlineConsignment/WinAppJobPrint", content);
                    if (response.IsSuccessStatusCode)
                    {
                        result.AppJobVMs = JsonConvert.DeserializeObject<List<AppJobVM>>(await response.Content.ReadAsStringAsync());
                        result.Message = "";
                        result.Result = true;
                    }
                    else
                    {
                        result.Message = response.StatusCode.ToString();
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return result;
        }


        /// <summary>
        /// Follows the same flow against the label endpoint, with one AppJobLabelVM per element of
        /// the reply in appJobLabelVMs.
        /// </summary>
        public static async Task<AppJobLabelVMResult> GetConsignmentLabelData(AppJIdsVM model)
        {
            AppJobLabelVMResult result = new AppJobLabelVMResult() { Result = false };
            try
            {
                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(StaticKeys.BaseApiUri);
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", StaticKeys.CurrentUserToken);

                    string json = JsonConvert.SerializeObject(model);
                    StringContent content = new StringContent(json, Encoding.UTF8, "application/json");

                    var response = await client.PostAsync("api/OnlineConsignment/WinAppJobLabelPrint", content);
                    if (response.IsSuccessStatusCode)
                    {
                        result.appJobLabelVMs = JsonConvert.DeserializeObject<List<AppJobLabelVM>>(await response.Content.ReadAsStringAsync());
                        result.Message = "";
                        result.Result = true;
                    }
                    else
                    {
                        result.Message = response.StatusCode.ToString();
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return result;
        }




        /// <summary>
        /// Get drop-down list for job status
        /// </summary>
        public static async Task<List<ApiDropdownVM>> GetJobStatusList()
        {
            // The list starts empty, so a non-2xx reply and an exception both return an empty list
            // rather than null.
            List<ApiDropdownVM> apiDropdownVM = new List<ApiDropdownVM>();
            try
            {
                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(StaticKeys.BaseApiUri);
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", StaticKeys.CurrentUserToken);
                    var response = await client.GetAsync("api/OnlineWindows/GetJobStatusList");
                    if (response.IsSuccessStatusCode)
                    {
                        // A body of JSON null replaces the empty list with null, and the caller
                        // then receives null.
                        apiDropdownVM = JsonConvert.DeserializeObject<List<ApiDropdownVM>>(await response.Content.ReadAsStringAsync());
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return apiDropdownVM;
        }

    }
}
