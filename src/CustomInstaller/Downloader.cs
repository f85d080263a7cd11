/*
 * Downloads the resource at a URL into a local file path, synchronously.
 */
namespace CustomInstaller {
  using System.Net;

  public static class Downloader {
    public static void DownloadFiles(string url, string filePath) {
      new WebClient().DownloadFile(url, filePath);
    }
  }
}
