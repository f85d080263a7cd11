namespace EasyBrandDemo {
  using AddinExpress.MSO;
  using Microsoft.Office.Interop.Word;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  
  public partial class AddinModule {
    private AddinExpress.MSO.ADXRibbonTab adxRibbonTab1;
    private AddinExpress.MSO.ADXRibbonGroup adxRibbonGroup1;
    private AddinExpress.MSO.ADXRibbonButtonGroup adxRibbonButtonGroup1;
    private AddinExpress.MSO.ADXRibbonButton adxRibbonButton1;
    
    // Required by Designer
    private IContainer components;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.adxRibbonTab1 = new AddinExpress.MSO.ADXRibbonTab(this.components);
      this.adxRibbonGroup1 = new AddinExpress.MSO.ADXRibbonGroup(this.components);
      this.adxRibbonButtonGroup1 = new AddinExpress.MSO.ADXRibbonButtonGroup(this.components);
      this.adxRibbonButton1 = new AddinExpress.MSO.ADXRibbonButton(this.components);
      // 
      // adxRibbonTab1
      // 
      this.adxRibbonTab1.Caption = "EasyBrandDemo";
      this.adxRibbonTab1.Controls.Add(this.adxRibbonGroup1);
      this.adxRibbonTab1.Id = "adxRibbonTab_17863357af2240bbbece73abf3023de9";
      this.adxRibbonTab1.Ribbons = AddinExpress.MSO.ADXRibbons.adxrbWord;
      // 
      // adxRibbonGroup1
      // 
      this.adxRibbonGroup1.Caption = "adxRibbonGroup1";
      this.adxRibbonGroup1.Controls.Add(this.adxRibbonButtonGroup1);
      this.adxRibbonGroup1.Id = "adxRibbonGroup_bde9b9ad850b4ce7b7b402c20ae3f8ed";
      this.adxRibbonGroup1.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.adxRibbonGroup1.Ribbons = AddinExpress.MSO.ADXRibbons.adxrbWord;
      // 
      // adxRibbonButtonGroup1
      // 
      this.adxRibbonButtonGroup1.Controls.Add(this.adxRibbonButton1);
      this.adxRibbonButtonGroup1.Id = "adxRibbonButtonGroup_1e0cf505920347f68f164576cfa531d6";
      this.adxRibbonButtonGroup1.Ribbons = AddinExpress.MSO.ADXRibbons.adxrbWord;
      // 
      // adxRibbonButton1
      // 
      this.adxRibbonButton1.Caption = "Hi, Click Me!";
      this.adxRibbonButton1.Id = "adxRibbonButton_70d90ca9a4984897b77604bbdd158fbd";
      this.adxRibbonButton1.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.adxRibbonButton1.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.adxRibbonButton1_OnClick);
      this.adxRibbonButton1.Ribbons = AddinExpress.MSO.ADXRibbons.adxrbWord;
      // 
      // AddinModule
      // 
      this.AddinName = "EasyBrandDemo";
      this.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaWord;
    }
  }
}
