/*
 * Tests of the jobs in shared/JOBS.md, driving the dialog's controls as a user would.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Obsalin
{
    /// <summary>
    /// xUnit makes a new instance for each test, so every test gets its own session and its own
    /// shown form.
    /// </summary>
    public class SettingsTests
    {
        /// <summary>
        /// The values 7 and "a.hu" differ from the AppSettings defaults of 25 and "", so a test can
        /// tell a saved session value from a reset or fallback.
        /// </summary>
        private readonly AppSession session = new AppSession("c", "n", new AppSettings { IntervalListMin = 7, FilterUrls = "a.hu" });
        private readonly FrmAprohirdetesingyenHuSetting form;

        public SettingsTests()
        {
            form = new FrmAprohirdetesingyenHuSetting(session);
            // Show raises the form's Load event before any test step reads the controls.
            form.Show();
        }

        /// <summary>
        /// The field is found by name through reflection. A wrong name makes GetField return null,
        /// and GetValue then throws.
        /// </summary>
        private T C<T>(string name) where T : Control
        {
            return (T)typeof(FrmAprohirdetesingyenHuSetting).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private string Get(string name) { return C<Control>(name).Text; }
        /// <summary>
        /// Setting Text raises TextChanged, just as typing would.
        /// </summary>
        private void Set(string name, string text) { C<Control>(name).Text = text; }

        [Fact]
        public void OpenShowsSessionAndTexts()
        {
            Assert.Equal("7", Get("IntervalListMin"));
            Assert.Equal("+36 30 123 4567", Get("PhoneFormat"));
            Assert.Equal(CT.Current.Options, form.Text);
            Assert.False(C<Control>("Username").Enabled);
            Assert.Contains(form, App.TranslateForms);
            Assert.Equal(CT.Current.PhoneInitial, Get("FilterPhoneInitialInfo"));
        }

        [Fact]
        public void OkSavesFieldsRefillsEmptyAndCutsComma()
        {
            DateTime before = DateTime.UtcNow;
            // An emptied box is expected to fall back to the default 35, not to 0 or to the
            // session's value.
            Set("IntervalListMax", "");
            Set("IntervalDetailMax", "40");
            // A trailing comma is expected to be cut, so "a.hu,b.hu," is saved as "a.hu,b.hu".
            Set("FilterUrls", "a.hu,b.hu,");
            C<Button>("btnOK").PerformClick();
            Assert.Equal(new object[] { 35, 40, "a.hu,b.hu", DateTimeKind.Utc }, new object[] { session.Cfg.IntervalListMax, session.Cfg.IntervalDetailMax, session.Cfg.FilterUrls, session.LastUpdate.Kind });
            Assert.True(session.LastUpdate >= before);
        }

        [Fact]
        public void OkWithNonNumberLogsAndKeepsLaterValues()
        {
            TextWriter stderr = Console.Error;
            var err = new StringWriter();
            Console.SetError(err);
            DateTime stamp = session.LastUpdate;
            Set("IntervalListMin", "3");
            // With "x" here, OK is expected to write to standard error and keep the 3 set before
            // it. It should leave IntervalDetailMin at 10, FilterUrls at "a.hu" and LastUpdate
            // unchanged, so saving stops at the first field that does not parse.
            Set("IntervalNextPageMin", "x");
            Set("IntervalDetailMin", "1");
            Set("FilterUrls", "b.hu");
            C<Button>("btnOK").PerformClick();
            // Standard error is restored before the asserts, so a failing assert cannot leave it
            // redirected.
            Console.SetError(stderr);
            Assert.NotEqual("", err.ToString());
            Assert.Equal(new object[] { 3, 10, "a.hu", stamp }, new object[] { session.Cfg.IntervalListMin, session.Cfg.IntervalDetailMin, session.Cfg.FilterUrls, session.LastUpdate });
        }

        [Fact]
        public void ResetShowsDefaultsAndSavesOnlyOnOk()
        {
            C<Button>("BtnReset").PerformClick();
            Assert.Equal("25", Get("IntervalListMin"));
            Assert.Equal("", Get("FilterUrls"));
            // Reset is expected to change only the controls. The session keeps 7 until OK.
            Assert.Equal(7, session.Cfg.IntervalListMin);
        }

        [Fact]
        public void OptionsApplyAtOnce()
        {
            C<CheckBox>("IsSaveOnlyHasPhone").Checked = true;
            C<ComboBox>("PhoneFormat").SelectedIndex = 1;
            // The checkbox and the combo write to the session at once, without OK.
            Assert.True(session.Cfg.IsSaveOnlyHasPhone);
            Assert.Equal("06 30 123 4567", session.Cfg.PhoneFormat);
        }

        [Fact]
        public void PhoneInitialPreviewFollowsTyping()
        {
            // The character between the two digits is expected to be dropped, leaving "30".
            Set("FilterPhoneInitial", "3⟧0");
            Assert.Equal("30", session.Cfg.FilterPhoneInitial);
            Assert.StartsWith("30", Get("FilterPhoneInitialInfo"));
            Assert.EndsWith(CT.Current.PhoneInitial, Get("FilterPhoneInitialInfo"));
        }

        [Fact]
        public void RetranslateTakesNewTexts()
        {
            CT old = CT.Current;
            CT.Current = new CT { Options = "Beállítások", Seconds = "mp" };
            // The cast assumes that every form in the list is this dialog.
            foreach (FrmAprohirdetesingyenHuSetting f in App.TranslateForms) f.TranslateForm();
            // CT.Current is put back before asserting, so later tests see the English texts.
            CT.Current = old;
            Assert.Equal("Beállítások", form.Text);
            Assert.Equal("mp", Get("LblSecond3"));
        }

        [Fact]
        public void SessionDefaultsAndSetData()
        {
            Assert.Equal(new object[] { 1, 1, 10, 0, DateTimeKind.Utc }, new object[] { session.Page, session.ScrollKe, session.TargetLimit, session.Targets.Count, session.LastUpdate.Kind });
            var results = new System.Collections.Generic.List<Lead>();
            DateTime before = session.LastUpdate;
            // SetData is expected to keep the given list itself, store the null logs and refresh
            // LastUpdate.
            session.SetData(results, null);
            Assert.Same(results, session.Results);
            Assert.Null(session.Logs);
            Assert.True(session.LastUpdate >= before);
        }

        [Fact]
        public void StringHelperEdges()
        {
            Assert.Equal("ab", StringHelper.Left("ab", 5));
            Assert.Equal("", StringHelper.Right("", 1));
            // GetBetween uses the first start mark and the first end mark after it, so "a[b]c]"
            // gives "b". With no start mark, or no end mark after it, the result is "".
            Assert.Equal("b", StringHelper.GetBetween("a[b]c]", "[", "]"));
            Assert.Equal("", StringHelper.GetBetween("a]b", "[", "]"));
            Assert.Equal("", StringHelper.GetBetween("a[b", "[", "]"));
        }
    }
}
