/*
 * Starts the application only after two checks pass: the machine must report an Internet
 * connection, and a remote service must accept this build's file version. If either check fails or
 * an exception occurs, a message is shown and Main returns without opening the main form.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
namespace QiDian {
  static class Program {
    /// <summary>
    /// 应用程序的主入口点。
    /// </summary>
    [STAThread]
    static void Main() {
       try
       {
                if (!new Intnet().IsInterNet())
                {
                    MessageBox.Show("未连网！请先连网再启动本程序");
                    System.Diagnostics.Process.GetCurrentProcess().Close();                    
                    Application.ExitThread();
                    Application.Exit();
                    return;
                }

                    QiDian.ServiceReference1.Service1Client client =
                        new QiDian.ServiceReference1.Service1Client();
                    // The service receives the file version, or an empty string when the attribute
                    // is missing; false opens the update page in the default browser.
                    bool upflag= client.getUpdate(AssemblyFileVersion());
                    if (!upflag)
                    {
                        MessageBox.Show("需要更新示例公司起点更新提示！");
                        System.Diagnostics.Process.Start("http://it.evlenia.com/?post=43");
                        System.Diagnostics.Process.GetCurrentProcess().Close();                    
                        Application.ExitThread();
                        Application.Exit();
                        return;
                    }
                    // Visual style settings must be made before the first window is created.
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new Form1());                    
                


            }
            catch (Exception ex)
            {
                // Shows the full exception text, including any failure of the service call.
                MessageBox.Show(ex.ToString());
                System.Diagnostics.Process.GetCurrentProcess().Close();
                Application.ExitThread();
                Application.Exit();
            }
    
    }

    public static string AssemblyFileVersion()
    {
        object[] objArray = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false);
        if (objArray.Length == 0)
            return "";
        return ((AssemblyFileVersionAttribute)objArray[0]).Version;
    }
  }
}
