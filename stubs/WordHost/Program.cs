// Stand-in for Word, the host of the add-in.
namespace WordHost {
  using AddinExpress.MSO;
  using EasyBrandDemo;
  using Microsoft.Office.Interop.Word;
  using Microsoft.Win32;
  using System.Windows.Forms;

  public class Program : Form, _Application {
    public static void Main(string[] args) {
      if (args.Length == 0) {
        Application.Run(new Program());
      } else if (args[0] == "register") {
        AddinModule.AddinRegister(typeof(AddinModule));
      } else {
        AddinModule.AddinUnregister(typeof(AddinModule));
      }
    }

    public Program() {
      Text = "Word";
      Width = 640;
      var ribbon = new ToolStrip();
      Controls.Add(ribbon);
      // The add-in is created only when LoadBehavior is exactly the integer 3; Word also acts on
      // other LoadBehavior values, such as on-demand loading.
      if (!Equals(Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Office\Word\Addins\EasyBrandDemo.AddinModule", "LoadBehavior", null), 3)) return;
      var module = new AddinModule();
      module.OnConnection(this);
      foreach (var tab in module.GetCustomUI(ADXRibbons.adxrbWord)) {
        Show(ribbon, tab);
      }
      FormClosed += (s, e) => {
        module.UninstallControls();
        module.Dispose();
      };
    }

    static void Show(ToolStrip ribbon, ADXRibbonComponent control) {
      var button = control as ADXRibbonButton;
      ribbon.Items.Add(button == null ? (ToolStripItem)new ToolStripLabel(control.Caption) : new ToolStripButton(control.Caption, null, (s, e) => button.Click()));
      foreach (var child in control.Controls) {
        Show(ribbon, child);
      }
    }
  }
}
