/*
 * Declares the main window, a form whose constructor sets only its title.
 */
using System.Windows.Forms;
namespace QiDian {
  /// <summary>
  /// 主窗口。
  /// </summary>
  public class Form1 : Form {
    public Form1() {
      Text = "QiDian";
    }
  }
}
