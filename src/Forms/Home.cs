/*
 * MDI main window. On load it takes the menu reply handed over after sign-in, stores its settings
 * and company info in StaticKeys, copies the S3 key and temporary bucket settings, updates the
 * report files and builds the menu. Each module menu item carries its module Id in Tag; a click
 * maps it to an AppModule and opens that child form with flags taken from the user's rights.
 * StatusMessage is how child forms write to the status strip. WindowsMenu must be set before the
 * window loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JallaDex.API.Model;
using JallaDex.Common;

namespace JallaDex.Forms
{
    public partial class Home : Form
    {
        public Home()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The menu reply of the sign-in; applied when the window loads.
        /// </summary>
        public WindowsMenuVM WindowsMenu { get; set; }

        public string StatusMessage
        {
            get { return TsStatus.Text; }
            set { TsStatus.Text = value; }
        }

        private void Home_Load(object sender, EventArgs e)
        {
            // Settings are stored first because CheckAndUpdateReports and later template lookups
            // read them. A null list becomes empty, so those lookups simply find nothing.
            StaticKeys.SystemSettings = WindowsMenu.Settings ?? new List<SystemSettingVM>();
            StaticKeys.CurrentCompanyInfo = WindowsMenu.CompanyInfo;
            // The AwsS3 setting's Text and Value become the access and secret keys. If the setting
            // is missing, the keys keep their earlier values.
            var s3 = StaticKeys.SystemSettings.FirstOrDefault(s => s.Type == (int)SystemSettings.AwsS3);
            if (s3 != null)
            {
                StaticKeys.S3AccessKey = s3.Text;
                StaticKeys.S3SecretKey = s3.Value;
            }
            var bucket = StaticKeys.SystemSettings.FirstOrDefault(s => s.Type == (int)SystemSettings.S3TempBucket);
            if (bucket != null)
            {
                StaticKeys.S3TempBucketname = bucket.Text;
                StaticKeys.S3bucketurl = bucket.Value;
            }
            StaticMethods.CheckAndUpdateReports(StaticKeys.SystemSettings);
            LoadMenu();
            StatusMessage = "Signed in as " + StaticKeys.CurrentUserName;
        }

        /// <summary>
        /// Sections, then their modules, by DisplayOrder; hidden ones are left out.
        /// </summary>
        private void LoadMenu()
        {
            // IsHide null counts as visible. A section with no visible modules still appears as an
            // empty top-level menu.
            foreach (var section in (WindowsMenu.Menues ?? new List<AppSectionVM>()).Where(s => s.IsHide != true).OrderBy(s => s.DisplayOrder))
            {
                var sectionItem = new ToolStripMenuItem(section.DisplayName);
                foreach (var module in (section.AppModules ?? new List<AppModuleVM>()).Where(m => m.IsHide != true).OrderBy(m => m.DisplayOrder))
                {
                    // ModuleItem_Click unboxes this Tag as long, so the module Id must be a long.
                    var moduleItem = new ToolStripMenuItem(module.DisplayName) { Tag = module.Id };
                    moduleItem.Click += ModuleItem_Click;
                    sectionItem.DropDownItems.Add(moduleItem);
                }
                MnuMain.Items.Add(sectionItem);
            }
        }

        private bool HasRight(AppFunction function)
        {
            // Only granted rows count, and a single match is enough. Null rights mean no rights.
            return (WindowsMenu.UserRights ?? new List<OnlineUserRoleFunctionViewModel>()).Any(r => r.FunctionId == (long)function && r.IsGrant);
        }

        private void ModuleItem_Click(object sender, EventArgs e)
        {
            OpenModule((AppModule)(long)((ToolStripMenuItem)sender).Tag);
        }

        private void OpenModule(AppModule module)
        {
            // A module not handled here does nothing when clicked.
            switch (module)
            {
                case AppModule.WindowsDocumentsPODScan:
                    // Without the view right the form is not opened. The scan right is passed as a
                    // flag.
                    if (!HasRight(AppFunction.WindowsDocumentsPODScanView))
                    {
                        StatusMessage = "You have no access to POD scanning.";
                        return;
                    }
                    new ImageScan
                    {
                        MdiParent = this,
                        PODScanView = true,
                        PODScanScan = HasRight(AppFunction.WindowsDocumentsPODScanScan)
                    }.Show();
                    break;
                // The consignments screen always opens, and each view flag decides which job types
                // it offers. Every click opens a new instance.
                case AppModule.WindowsConsignments:
                    new Consignments
                    {
                        MdiParent = this,
                        QuoteView = HasRight(AppFunction.WindowsJobsConsignmentsQuoteView),
                        BookingView = HasRight(AppFunction.WindowsJobsConsignmentsBookingView),
                        ConnoteView = HasRight(AppFunction.WindowsJobsConsignmentsConnoteView)
                    }.Show();
                    break;
            }
        }
    }
}
