/*
 * Adds a Word ribbon tab whose single button calls a display method in a separate library, and
 * checks a local HTTP service for an update to that library before the ribbon loads. If an update
 * is offered and the user agrees, the file is downloaded into the folder named in the registry.
 * Each HTTP call blocks until it completes.
 */
namespace EasyBrandDemo {
  using AddinExpress.MSO;
  using Microsoft.Office.Interop.Word;
  using Microsoft.Win32;
  using System;
  using System.ComponentModel;
  using System.Net.Http;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;

  [System.Runtime.InteropServices.Guid("FDE3CF61-D302-4401-B6CD-53E9A73E3964")]
  [System.Runtime.InteropServices.ProgId("EasyBrandDemo.AddinModule")]
  public partial class AddinModule : AddinExpress.MSO.ADXAddinModule {

    public AddinModule() {
      System.Windows.Forms.Application.EnableVisualStyles();

      InitializeComponent();

      
        OnRibbonBeforeLoad += (sender, e) => {
          HttpClient client = new HttpClient();
          client.BaseAddress = new Uri("http://localhost:1225/");

          HttpResponseMessage response;
          // Result blocks the handler and wraps request failures, such as a refused connection, in
          // AggregateException. Catching it ends the check silently when the service can't be
          // reached.
          try { response = client.GetAsync("api/Version").Result; }
          catch (AggregateException) { return; }
          if (response.IsSuccessStatusCode) {
              var productString = response.Content.ReadAsStringAsync().Result;

              // A body of the literal JSON text null means no update is offered. Any other body is
              // taken as a quoted download URL.
              if (productString != "null")
              {
                  var dialogResult = MessageBox.Show("Do you want to update the EasyBrand Add-in Version", "Sure",
                        MessageBoxButtons.YesNo);
                  if (dialogResult == DialogResult.Yes)
                  {
                      RegistryKey SoftwareDraderoEasyBrand = Registry.LocalMachine.OpenSubKey(@"Software\Policies\Dradero\EasyBrandDemo\", RegistryKeyPermissionCheck.ReadSubTree);
                      string InstalledLocation = SoftwareDraderoEasyBrand.GetValue("InstalledLocation").ToString();


                      // Stripping double quotes turns a JSON string body into the bare URL.
                      var fileUrl = productString.Replace("\"", "");
                      // InstalledLocation is joined with no separator, so the registry value must
                      // end with a backslash for the file to land inside that folder.
                      var filePathToWriteFile = InstalledLocation + "VisualApperanceDemo.dll";
                      try
                      {
                          CustomInstaller.Downloader.DownloadFiles(fileUrl, filePathToWriteFile);
                      }
                      catch (Exception)
                      {
                          // Any exception from the download shows this message, whatever its
                          // cause. The button the user picks is ignored.
                          MessageBox.Show("You do not have rights to update files. \n Contact your Administrator", "Alert", MessageBoxButtons.OKCancel);
                      }

                  }
              }
          }
          };
    }

    [ComRegisterFunction()]
    public static void AddinRegister(System.Type t) {
      ADXAddinModule.ADXRegister(t);
    }

    [ComUnregisterFunction()]
    public static void AddinUnregister(System.Type t) {
      ADXAddinModule.ADXUnregister(t);
    }

    public override System.ComponentModel.IContainer GetContainer() {
      // The container is created on first request, so callers get one even if InitializeComponent
      // has not run.
      if (components == null) components = new System.ComponentModel.Container();
      return components;
    }

    public override void UninstallControls() {
      base.UninstallControls();
    }

    public static new AddinModule CurrentInstance {
      get { return ADXAddinModule.CurrentInstance as AddinModule; } }

    public Microsoft.Office.Interop.Word._Application WordApp {
      get { return HostApplication as Microsoft.Office.Interop.Word._Application; } }

    private void adxRibbonButton1_OnClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
    {
        // This handler is wired to the ribbon button in InitializeComponent. The sender, control
        // and pressed arguments are unused.
        VisualApperanceDemo.VisualApperance.DisplayClickMe();
    }

  }
}
