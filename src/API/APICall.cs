/*
 * Wraps the client's HTTP calls to a JSON web API, and its Amazon S3 uploads, as static async
 * methods. PostLogin posts credentials to an address read from app settings and gets back a token
 * and an API base address. GetRenewLogin stores those in StaticKeys. Every other HTTP method
 * builds a new HttpClient on StaticKeys.BaseApiUri and sends StaticKeys.CurrentUserToken as a
 * Bearer header, so a login must have filled those keys first. The HTTP methods catch every
 * exception, show it in a message box and return a default result. The S3 uploads instead return
 * the exception message, or an empty string on success.
 */
using Amazon;
using Amazon.S3;
using Amazon.S3.Model;
using Amazon.S3.Transfer;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using JallaDex.API.Model;
using JallaDex.Common;



namespace JallaDex.API
{
    public class APICall
    {
        
        /// <summary>
        /// Posts the Login model as JSON to the SignInUri setting plus "/api/Login/AccessV2". On a
        /// success status it copies Message, EndPoints and AuthorizationToken from the response
        /// body. On any other status, or on an exception, LoginSucceed is false and the other
        /// fields keep their defaults.
        /// </summary>
        public static async Task<ApiAuthorizationResult> PostLogin(Login model)
        {
            ApiAuthorizationResult result = new ApiAuthorizationResult();
            try
            {
                var url = System.Configuration.ConfigurationManager.AppSettings["SignInUri"];
                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(url);
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    var json = JsonConvert.SerializeObject(model);
                    var content = new StringContent(json, Encoding.UTF8, "application/json");
                    // The full absolute URL is passed here, so the BaseAddress set above does not
                    // change where this request goes.
                    var response = await client.PostAsync(url + "/api/Login/AccessV2", content);

                    if (response.IsSuccessStatusCode)
                    {
                        var data = JsonConvert.DeserializeObject<ApiAuthorization>(await response.Content.ReadAsStringAsync());
                        result.LoginSucceed = true;
                        result.Message = data.Message;
                        result.EndPoints = data.EndPoints;
                        result.AuthorizationToken = data.AuthorizationToken;
                    }
                    else
                    {
                        result.LoginSucceed = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Shows ex.ToString(), which includes the stack trace, not just the message.
                MessageBox.Show(ex.ToString(), "error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                result.LoginSucceed = false;
            }

            return result;
        }
        
        public static async Task<WindowsMenuVM> GetWindowsMenu()
        {
            var data = new WindowsMenuVM();
            try
            {
                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(StaticKeys.BaseApiUri);
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", StaticKeys.CurrentUserToken);
                    
                    var response = await client.GetAsync("api/OnlineWindows/GetWindowsMenus");

                    if (response.IsSuccessStatusCode)
                    {
                        data = JsonConvert.DeserializeObject<WindowsMenuVM>(await response.Content.ReadAsStringAsync());
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return data;
        }


        /// <summary>
        /// Any success status counts as a valid token. An error status or an exception returns
        /// false, and an exception is also shown to the user.
        /// </summary>
        public static async Task<bool> GetTokenValidation()
        {
            bool pass = false;
            try
            {
                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(StaticKeys.BaseApiUri);
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", StaticKeys.CurrentUserToken);

                    var response = await client.GetAsync("api/Login/GetTokenValidation");

                    if (response.IsSuccessStatusCode)
                    {
                        pass = true;
                    }
                    else
                    {
                        pass = false;
                    }
                }
            }
            catch (Exception ex)
            {
                pass = false;
                MessageBox.Show(ex.ToString(), "error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return pass;
        }

        /// <summary>
        /// Asks for a new token using the current one as the Bearer. On failure it returns a new
        /// JwtToken with no Token set, and ValidateLogin treats a null or blank Token as a failed
        /// renewal.
        /// </summary>
        public static async Task<JwtToken> GetTokenRenew()
        {
            var data = new JwtToken();
            try
            {
                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(StaticKeys.BaseApiUri);
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", StaticKeys.CurrentUserToken);

                    var response = await client.GetAsync("api/Login/GetTokenRenew");

                    if (response.IsSuccessStatusCode)
                    {
                        data = JsonConvert.DeserializeObject<JwtToken>(await response.Content.ReadAsStringAsync());
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return data;
        }

        /// <summary>
        /// Logs in again with the stored email, endpoint id and the stored password passed through
        /// ToDecryptedText. On success it overwrites the token, its expiry and the API base address
        /// in StaticKeys.
        /// </summary>
        public static async Task<bool> GetRenewLogin()
        {
            Login login = new Login
            {
                Email = StaticKeys.CurrentUserEmail,
                Password = StaticKeys.CurrentUserPassword.ToDecryptedText(),
                EndPointId = StaticKeys.CurrentUserEndPointId
            };

            var loginResult = await PostLogin(login);

            if (loginResult.LoginSucceed)
            {
                
                StaticKeys.CurrentUserToken = loginResult.AuthorizationToken.AccessToken;
                StaticKeys.CurrentUserTokenExpairy = loginResult.AuthorizationToken.ExpiresAt;
                if (loginResult.AuthorizationToken.ApiUri.Trim().Substring(loginResult.AuthorizationToken.ApiUri.Trim().Length - 1, 1) != "/")
                {
                    StaticKeys.BaseApiUri = loginResult.AuthorizationToken.ApiUri.Trim() + "/";
                }
                else
                {
                    // In this branch the value is stored untrimmed.
                    StaticKeys.BaseApiUri = loginResult.AuthorizationToken.ApiUri;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Decodes the base64 text and stores the bytes under fileName in bucketPath with a
        /// public-read ACL. It uses the S3 keys from StaticKeys and the ap-southeast-2 region. It
        /// returns an empty string on success or the exception message on failure, so callers test
        /// for empty.
        /// </summary>
        public static async Task<string> UploadBase64ToS3(string base64Str, string fileName, string bucketPath)
        {
            try
            {
                IAmazonS3 s3Client = new AmazonS3Client(StaticKeys.S3AccessKey, StaticKeys.S3SecretKey, RegionEndpoint.APSoutheast2);
                
                string converted64Str = base64Str;
                // Keeps only the text after the first comma, so a data URL such as
                // "data:image/png;base64,AAAA" becomes "AAAA".
                if(base64Str.Contains(","))
                    converted64Str = base64Str.Substring(base64Str.IndexOf(",") + 1);

                // Text that is not valid base64 throws FormatException, and the general catch
                // returns its message.
                byte[] bytes = Convert.FromBase64String(converted64Str);
                using (s3Client)
                {
                    var request = new PutObjectRequest()
                    {

                        BucketName = bucketPath,
                        CannedACL = S3CannedACL.PublicRead,
                        Key = fileName
                    };

                    // The stream must stay open until PutObjectAsync completes, which is why the
                    // await sits inside this using.
                    using (MemoryStream ms = new MemoryStream(bytes))
                    {
                        request.InputStream = ms;
                        await s3Client.PutObjectAsync(request);
                    }
                }
            }
            catch (AmazonS3Exception ex)
            {
                // S3 service errors and all other failures are reported the same way, as message
                // text.
                return ex.Message;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

            return "";
        }

        /// <summary>
        /// Uploads a local file through TransferUtility under the key prefix "WinApp/", so "a.pdf"
        /// is stored as "WinApp/a.pdf". It returns an empty string or an error message, like
        /// UploadBase64ToS3.
        /// </summary>
        public static async Task<string> UploadFileToS3(string originalFilePath, string uploadFileName, string bucketName)
        {

            try
            {
                using IAmazonS3 s3Client = new AmazonS3Client(StaticKeys.S3AccessKey, StaticKeys.S3SecretKey, RegionEndpoint.APSoutheast2);

                var uploadRequest = new TransferUtilityUploadRequest
                {
                    FilePath = originalFilePath,
                    BucketName = bucketName,
                    CannedACL = S3CannedACL.PublicRead,
                    Key = "WinApp/" + uploadFileName
                };

                using TransferUtility fileTransferUtility = new TransferUtility(s3Client);
                // The using declarations dispose the TransferUtility and then the client when the
                // try block ends, after this await finishes.
                await fileTransferUtility.UploadAsync(uploadRequest);
            }
            catch (AmazonS3Exception ex)
            {
                return ex.Message;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

            return "";
        }

        /// <summary>
        /// Posts the QueueVM as JSON to AddQueue and returns the server's APIReturnMessage. On a
        /// failed status or an exception, it returns the new, empty message created first.
        /// </summary>
        public static async Task<APIReturnMessage> PostQueue(QueueVM model)
        {
            APIReturnMessage data = new APIReturnMessage();
            try
            {
                using (var client = new HttpClient())
                {
                    client.BaseAddress = new Uri(StaticKeys.BaseApiUri);
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", StaticKeys.CurrentUserToken);
                    
                    var json = JsonConvert.SerializeObject(model);
                    var content = new StringContent(json, Encoding.UTF8, "application/json");
                    var response = await client.PostAsync("api/OnlineWindows/AddQueue", content);

                    if (response.IsSuccessStatusCode)
                    {
                        data = JsonConvert.DeserializeObject<APIReturnMessage>(await response.Content.ReadAsStringAsync());
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return data;
        }
    }
}
