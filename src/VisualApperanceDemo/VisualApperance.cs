namespace VisualApperanceDemo {
  using System.Windows.Forms;

  public static class VisualApperance {
    public static void DisplayClickMe() {
      MessageBox.Show("Hi, you clicked me!", "VisualApperanceDemo " + typeof(VisualApperance).Assembly.GetName().Version);
    }
  }
}
