// Stand-in for the update server on http://localhost:1225/.
namespace UpdateServer {
  using System.IO;
  using System.Net;
  using System.Text;

  public static class Program {
    public static void Main(string[] args) {
      var listener = new HttpListener();
      listener.Prefixes.Add("http://localhost:1225/");
      listener.Start();
      while (true) {
        var context = listener.GetContext();
        var body = context.Request.Url.AbsolutePath != "/api/Version" ? File.ReadAllBytes(args[0])
          : Encoding.UTF8.GetBytes(File.Exists(args[0]) ? "\"http://localhost:1225/VisualApperanceDemo.dll\"" : "null");
        context.Response.Close(body, true);
      }
    }
  }
}
