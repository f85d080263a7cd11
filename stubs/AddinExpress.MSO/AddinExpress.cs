// Stand-in for Add-in Express and Word's interop type _Application.
namespace AddinExpress.MSO {
  using Microsoft.Win32;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Linq;
  using System.Runtime.InteropServices;

  public enum ADXRibbons { adxrbWord }
  public enum ADXOfficeHostApp { ohaWord }
  public interface IRibbonControl { }
  public delegate void ADXRibbonOnAction_EventHandler(object sender, IRibbonControl control, bool pressed);

  public abstract class ADXAddinModule : Component {
    const string WordAddins = @"Software\Microsoft\Office\Word\Addins\";

    public ADXAddinModule() {
      CurrentInstance = this;
    }

    public static ADXAddinModule CurrentInstance { get; private set; }
    public string AddinName { get; set; }
    public ADXOfficeHostApp SupportedApps { get; set; }
    public object HostApplication { get; private set; }
    public event EventHandler OnRibbonBeforeLoad;

    public static void ADXRegister(Type t) {
      using (var key = Registry.CurrentUser.CreateSubKey(WordAddins + Marshal.GenerateProgIdForType(t))) {
        key.SetValue("FriendlyName", ((ADXAddinModule)Activator.CreateInstance(t)).AddinName);
        key.SetValue("LoadBehavior", 3);
      }
    }

    public static void ADXUnregister(Type t) {
      Registry.CurrentUser.DeleteSubKey(WordAddins + Marshal.GenerateProgIdForType(t), false);
    }

    public abstract IContainer GetContainer();

    public virtual void UninstallControls() { }

    public void OnConnection(object application) {
      HostApplication = application;
    }

    public ADXRibbonTab[] GetCustomUI(ADXRibbons ribbon) {
      OnRibbonBeforeLoad(this, EventArgs.Empty);
      return GetContainer().Components.OfType<ADXRibbonTab>().ToArray();
    }
  }

  public class ADXRibbonComponent : Component {
    public ADXRibbonComponent(IContainer container) {
      container.Add(this);
    }

    public string Caption { get; set; }
    public string Id { get; set; }
    public ADXRibbons Ribbons { get; set; }
    public Color ImageTransparentColor { get; set; }
    public List<ADXRibbonComponent> Controls { get; } = new List<ADXRibbonComponent>();
  }

  public class ADXRibbonTab : ADXRibbonComponent {
    public ADXRibbonTab(IContainer container) : base(container) { }
  }

  public class ADXRibbonGroup : ADXRibbonComponent {
    public ADXRibbonGroup(IContainer container) : base(container) { }
  }

  public class ADXRibbonButtonGroup : ADXRibbonComponent {
    public ADXRibbonButtonGroup(IContainer container) : base(container) { }
  }

  public class ADXRibbonButton : ADXRibbonComponent, IRibbonControl {
    public ADXRibbonButton(IContainer container) : base(container) { }

    public event ADXRibbonOnAction_EventHandler OnClick;

    public void Click() {
      OnClick(this, this, false);
    }
  }
}

namespace Microsoft.Office.Interop.Word {
  /// <summary>
  /// Word's real _Application interface declares the application's members and events; this stub
  /// declares none, so any plain class can act as the host.
  /// </summary>
  public interface _Application { }
}
