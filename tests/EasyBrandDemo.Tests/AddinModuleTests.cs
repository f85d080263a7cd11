/*
 * Tests the Word add-in module against the Add-in Express and Word stubs: registry registration,
 * the host hand-off through CurrentInstance, the ribbon from GetCustomUI and the update prompt
 * that loading it can show. Dialogs are answered by Answer, which closes open forms on a timer
 * while an action runs and returns their captions, so each string assertion checks which dialogs
 * appeared and in what order. The update test runs the stub server on a background thread and
 * steers it through the served file: while the file exists a download is offered, and once it is
 * gone the answer is null.
 */
namespace EasyBrandDemo.Tests {
  using AddinExpress.MSO;
  using Microsoft.Win32;
  using System;
  using System.IO;
  using System.Net.Sockets;
  using System.Threading;
  using System.Windows.Forms;
  using Xunit;

  public class AddinModuleTests {
    const string WordAddin = @"HKEY_CURRENT_USER\Software\Microsoft\Office\Word\Addins\EasyBrandDemo.AddinModule";
    /// <summary>
    /// GetTempFileName creates an empty file, so it exists until the update test deletes it.
    /// </summary>
    static readonly string Offered = Path.GetTempFileName();
    static ADXRibbonTab[] tabs;

    class Word : Microsoft.Office.Interop.Word._Application { }

    /// <summary>
    /// On each tick of the WinForms timer (default 100 ms), this records the caption of the first
    /// open form and sets its DialogResult, which closes a modal form. Ticks need this thread's
    /// message loop, so they fire while a modal dialog shown by action pumps messages. If no form
    /// is open, the result is "".
    /// </summary>
    static string Answer(DialogResult answer, Action action) {
      var captions = "";
      var timer = new System.Windows.Forms.Timer();
      timer.Tick += (s, e) => {
        foreach (Form form in Application.OpenForms) {
          captions += form.Text + ";";
          form.DialogResult = answer;
          break;
        }
      };
      timer.Start();
      action();
      timer.Dispose();
      return captions;
    }

    static string LoadRibbon(DialogResult answer) {
      return Answer(answer, () => tabs = new AddinModule().GetCustomUI(ADXRibbons.adxrbWord));
    }

    [Fact]
    public void RegisterAndUnregister() {
      AddinModule.AddinRegister(typeof(AddinModule));
      Assert.Equal("EasyBrandDemo", Registry.GetValue(WordAddin, "FriendlyName", null));
      Assert.Equal(3, Registry.GetValue(WordAddin, "LoadBehavior", null));
      AddinModule.AddinUnregister(typeof(AddinModule));
      Assert.Null(Registry.GetValue(WordAddin, "LoadBehavior", null));
    }

    [Fact]
    public void CurrentInstanceHandsOnWordApp() {
      var word = new Word();
      new AddinModule().OnConnection(word);
      Assert.Same(word, AddinModule.CurrentInstance.WordApp);
    }

    [Fact]
    public void RibbonButtonClickDisplaysClickMe() {
      Assert.Empty(LoadRibbon(DialogResult.No));
      var tab = Assert.Single(tabs);
      Assert.Equal("EasyBrandDemo", tab.Caption);
      // The button sits three levels below the tab, each time as the first child control.
      var button = (ADXRibbonButton)tab.Controls[0].Controls[0].Controls[0];
      Assert.Equal("Hi, Click Me!", button.Caption);
      // Clicking shows one dialog whose caption ends with the assembly version.
      Assert.Equal("VisualApperanceDemo 1.0.0.0;", Answer(DialogResult.OK, button.Click));
    }

    [Fact]
    public void UpdateCheckDownloadsOfferedFileOnYes() {
      // Expects no dialog before this test starts the server.
      Assert.Empty(LoadRibbon(DialogResult.Yes));
      new Thread(() => UpdateServer.Program.Main(new[] { Offered })) { IsBackground = true }.Start();
      // Waits until port 1225 accepts TCP connections, so the next ribbon load does not race the
      // server's start.
      SpinWait.SpinUntil(() => { try { return new TcpClient("localhost", 1225).Connected; } catch (SocketException) { return false; } });
      // The trailing slash lets file names be appended directly in the checks below.
      var installed = Directory.CreateDirectory(Offered + "d").FullName + "/";
      // Writing under HKEY_LOCAL_MACHINE needs rights to that hive; the later checks show that the
      // download lands in this folder.
      using (var key = Registry.LocalMachine.CreateSubKey(@"Software\Policies\Dradero\EasyBrandDemo")) {
        key.SetValue("InstalledLocation", installed);
      }
      // These are sixteen random bytes, so the content check cannot match a file left by an
      // earlier run.
      var offered = Guid.NewGuid().ToByteArray();
      File.WriteAllBytes(Offered, offered);
      // Answering No to the "Sure" prompt must leave the folder without the file.
      Assert.Equal("Sure;", LoadRibbon(DialogResult.No));
      Assert.False(File.Exists(installed + "VisualApperanceDemo.dll"));
      Assert.Equal("Sure;", LoadRibbon(DialogResult.Yes));
      Assert.Equal(offered, File.ReadAllBytes(installed + "VisualApperanceDemo.dll"));
      Directory.Delete(installed, true);
      // With the folder deleted, answering Yes is followed by a second form captioned "Alert".
      Assert.Equal("Sure;Alert;", LoadRibbon(DialogResult.Yes));
      File.Delete(Offered);
      // Once the served file is gone, the server answers null and no prompt appears.
      Assert.Empty(LoadRibbon(DialogResult.Yes));
    }
  }
}
