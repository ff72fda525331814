/*
 * A settings dialog that loads values from the session's AppSettings into its controls and writes
 * them back to Session.Cfg. Load copies the config into the controls and only then sets SdhInit,
 * so the change handlers refresh the phone-prefix preview only after the first fill. Changing the
 * phone format or the save-only-with-phone checkbox writes to Session.Cfg at once. The rest is
 * copied by btnOK_Click, which fills blank intervals with fixed defaults before converting them to
 * integers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmAprohirdetesingyenHuSetting : Sunny.UI.UIEditForm
    {
        /// <summary>
        /// Shared settings holder; the handlers and btnOK_Click write straight into its Cfg, so
        /// changes apply without a separate save step.
        /// </summary>
        private AppSession Session;
        /// <summary>
        /// Stays false until Load has filled the controls, so the change events raised by SetCfg do
        /// not rebuild the preview on a half-filled form.
        /// </summary>
        private bool SdhInit = false;
        private System.ComponentModel.IContainer components = null;
        private Sunny.UI.UITabControl Tab1;
        private System.Windows.Forms.TabPage TabOptions;
        private System.Windows.Forms.TabPage TabFilters;
        private Sunny.UI.UITextBox FilterUrls;
        private Sunny.UI.UILabel LblFilterUrls;
        private Sunny.UI.UILabel LblSecond1;
        private Sunny.UI.UITextBox IntervalListMin;
        private Sunny.UI.UILabel LblIntervalList;
        private Sunny.UI.UILabel uiLabel11;
        private Sunny.UI.UITextBox IntervalListMax;
        private Sunny.UI.UILabel uiLabel7;
        private Sunny.UI.UITextBox IntervalNextPageMax;
        private Sunny.UI.UILabel LblSecond2;
        private Sunny.UI.UITextBox IntervalNextPageMin;
        private Sunny.UI.UILabel LblIntervalNextPage;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UITextBox IntervalDetailMax;
        private Sunny.UI.UILabel LblSecond3;
        private Sunny.UI.UITextBox IntervalDetailMin;
        private Sunny.UI.UILabel LblIntervalDetail;
        private Sunny.UI.UISymbolButton BtnReset;
        private Sunny.UI.UITextBox Password;
        private Sunny.UI.UILabel LblPassword;
        private Sunny.UI.UITextBox Username;
        private Sunny.UI.UILabel LblUsername;
        private Sunny.UI.UILabel LblLogin;
        private Sunny.UI.UILabel LblInterval;
        private Sunny.UI.UILabel LblOptions;
        private Sunny.UI.UICheckBox IsSaveOnlyHasPhone;
        private Sunny.UI.UILabel FilterPhoneInitialInfo;
        private Sunny.UI.UITextBox FilterPhoneInitial;
        private Sunny.UI.UILabel LblPhoneFormat;
        private Sunny.UI.UILabel LblFilterPhoneInitial;
        private Sunny.UI.UIComboBox PhoneFormat;
        //----------------------------------------------------------------------
        // Constructor.
        //----------------------------------------------------------------------
        public FrmAprohirdetesingyenHuSetting(AppSession session)
        {
            InitializeComponent();

            // The login label, fields and captions are disabled on every construction, so username
            // and password cannot be edited here.
            LblLogin.Enabled = false;
            LblPassword.Enabled = false;
            LblUsername.Enabled = false;
            Password.Enabled = false;
            Username.Enabled = false;

            Session = session;
            // Tab pages get the form's background colour so they blend with the dialog.
            TabOptions.BackColor = this.BackColor;
            TabFilters.BackColor = this.BackColor;

            App.TranslateForms.Add(this);
            TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes to the config immediately on every selection change, including the one SetCfg
            // causes during Load or Reset.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit == true) SetFilterPhoneInitial();
        }

        private void FrmAprohirdetesingyenHuSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);
            SdhInit = true;
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // A fresh AppSettings carries the default values; only the controls are reset, and
            // Session.Cfg changes through the change handlers or when OK is clicked.
            AppSettings cfg = new AppSettings();
            SetCfg(cfg);
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // step records the stage reached, so the logged message shows whether copying,
            // defaulting or converting failed.
            int step = 0;
            try
            {
                step = 1;
                Session.Cfg.PhoneFormat = PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                step = 2;
                // Blank interval boxes fall back to fixed defaults, for example an empty
                // IntervalListMin becomes "25" before conversion.
                if (IntervalListMin.Text == "") IntervalListMin.Text = "25";
                if (IntervalListMax.Text == "") IntervalListMax.Text = "35";
                if (IntervalNextPageMin.Text == "") IntervalNextPageMin.Text = "18";
                if (IntervalNextPageMax.Text == "") IntervalNextPageMax.Text = "29";
                if (IntervalDetailMin.Text == "") IntervalDetailMin.Text = "10";
                if (IntervalDetailMax.Text == "") IntervalDetailMax.Text = "25";
                // Removes only one trailing comma: "a,b," becomes "a,b", but "a,b,," becomes
                // "a,b,".
                if (StringHelper.Right(FilterUrls.Text, 1) == ",")
                    FilterUrls.Text = StringHelper.Left(FilterUrls.Text, FilterUrls.Text.Length - 1);

                step = 3;
                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
                // Convert.ToInt32 throws on non-numeric text such as "1.5"; the fields assigned
                // before the failure stay changed, and LastUpdate is not set.
                Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
                Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
                Session.Cfg.FilterUrls = FilterUrls.Text;
                // Set only when every value converted, marking the config as changed.
                Session.LastUpdate = DateTime.UtcNow;
            }
            catch (Exception ex)
            {
                string Message = string.Format("衍楰楯楲楱氓 橳橳橶標橴檪檬檬檳檳檲檲檲", step, ex.Message);
                App.Debug(Message, "映昡昣昡昤昣");
            }
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit == true) SetFilterPhoneInitial();
        }

        public void SetCfg(AppSettings cfg)
        {
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // FindStringExact gives -1 when no item matches the stored format exactly, so no
            // format is then selected.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);

            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
            FilterUrls.Text = cfg.FilterUrls;
        }

        /// <summary>
        /// Pulls every caption from CT.Current; the title, the options tab and the options label
        /// share the same text.
        /// </summary>
        public void TranslateForm()
        {
            CT T = CT.Current;
            this.Text = T.Options;

            TabOptions.Text = T.Options;
            TabFilters.Text = T.Filters;

            LblLogin.Text = T.Login;
            LblUsername.Text = T.Username;
            LblPassword.Text = T.Password;

            LblOptions.Text = T.Options;
            IsSaveOnlyHasPhone.Text = T.IsSaveOnlyHasPhone;
            LblInterval.Text = T.Interval;
            LblIntervalList.Text = T.GetList;
            LblIntervalNextPage.Text = T.NextPage;
            LblIntervalDetail.Text = T.GetDetail;
            LblSecond1.Text = T.Seconds;
            LblSecond2.Text = T.Seconds;
            LblSecond3.Text = T.Seconds;
            LblFilterUrls.Text = T.FilterBlockedUrls;
            BtnReset.Text = T.ResetDefault;
        }

        /// <summary>
        /// Builds the preview text under the prefix box from the current phone format and the
        /// comma-free prefix list, and saves the cleaned prefixes to the config.
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            string tmp = "";

            try
            {
                // Writing Text back also raises TextChanged, which calls this method again once
                // SdhInit is set.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("⟧", "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                // With either box empty, tmp stays "" and the label shows only the translated
                // caption.
                if (!string.IsNullOrEmpty(PhoneFormat.Text)
                    && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    string s1 = PhoneFormat.Text;
                    string s2 = "噖噗噑噚噙噘噃";
                    string s3 = "噔噒噆噝噕噄噃択";

                    // s is the part of the format text between the two marker strings; each prefix
                    // is joined with it to form one preview entry.
                    string s = StringHelper.GetBetween(s1, s2, s3);
                    if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
                    {
                        string[] codeSplit = FilterPhoneInitial.Text.Split(
                            new[] { "橼橹橾橰橻橰" }, StringSplitOptions.None);

                        List<string> pf = new List<string>();
                        // Each prefix piece from the split gives one entry, and empty pieces are
                        // kept because StringSplitOptions.None is used.
                        foreach (string c in codeSplit)
                        {
                            pf.Add(s + c + "橡機機橠檙");
                        }

                        tmp = string.Join("橣橮橪橣", pf);
                    }
                }
            }
            catch (Exception ex)
            {
                // On error the fault is logged and tmp keeps whatever it held, so the label is
                // still updated below.
                string Message = "衍舼舲舲艱艵艱艰艱艰艰艰艰艰艰艰艰艱艰艰" + ex.Message;
                App.Debug(Message, "菊菁菜菚菔菓菁菂菧菨菨菨菨菨菨菨菨菨菨菨菩");
            }

            // Runs whether or not an exception occurred, so the caption is always refreshed.
            FilterPhoneInitialInfo.Text = tmp + CT.Current.PhoneInitial;
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
