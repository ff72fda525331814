/*
 * The example: does the calling program's part, opening the settings dialog on a new session
 * and printing what the session holds after it closes.
 */
using System;
using System.Windows.Forms;

namespace Obsalin
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            AppSession session = new AppSession("aprohirdetesingyen.hu", "Aprohirdetesingyen.hu", new AppSettings());
            DialogResult result = new FrmAprohirdetesingyenHuSetting(session).ShowDialog();

            Console.WriteLine("DialogResult=" + result);
            foreach (var p in typeof(AppSettings).GetProperties())
                Console.WriteLine(p.Name + "=" + p.GetValue(session.Cfg));
            Console.WriteLine("LastUpdate=" + session.LastUpdate.ToString("o"));
        }
    }
}
