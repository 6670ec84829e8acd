using System;
using System.Deployment.Application;

namespace AppShareLibrary
{
    public class Utility
    {
        /// <summary>
        /// URLからホスト名を取得する。
        /// URLにホスト名がなかった時は空欄を返す。
        /// </summary>
        public static string GetHostUrl(string url)
        {
            // A null url throws at IndexOf.
            string hostUrl = string.Empty;
            string slash = "//";
            string path = "/";
            int startIndex = url.IndexOf(slash);

            if (startIndex >= 0)
            {
                startIndex += slash.Length;
                int searchResult = url.IndexOf(path, startIndex);

                int length;
                if (searchResult >= 0)
                {
                    // searchResultがマイナスでないとき
                    // slashから、pathがある位置までをホストUrlと設定
                    length = searchResult - startIndex;
                }
                else
                {
                    // searchResultがマイナスのとき
                    length = url.Length - startIndex;
                }

                // ホストUrlを創設
                hostUrl = url.Substring(startIndex, length);
            }

            return hostUrl;
        }

        /// <summary>
        /// ApplicationDeployment.CurrentDeployment.UpdateLocationからホスト名を取得し、URLのホスト名を置き換える。
        /// UpdateLocationが取得できない場合はURLをそのまま返す。
        /// </summary>
        public static string GetTargetServiceReferenceUrl(string url)
        {
            string host = string.Empty;

            // When the program is not running as a ClickOnce deployment, host stays empty and the
            // url is returned unchanged.
            if (ApplicationDeployment.IsNetworkDeployed)
            {
                host = GetHostUrl(ApplicationDeployment.CurrentDeployment.UpdateLocation.OriginalString);
            }

            if (string.IsNullOrEmpty(host))
            {
                return url;
            }
            else
            {
                // Only the host right after the first "//" is replaced; a path that repeats the
                // host name stays as it is. A url with no "//" has no host to replace and is
                // returned as it is.
                string oldHost = "//" + GetHostUrl(url);
                int index = url.IndexOf(oldHost);
                return index < 0 ? url : url.Remove(index, oldHost.Length).Insert(index, "//" + host);
            }
        }


    }
}
