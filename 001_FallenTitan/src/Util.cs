using System;
using UnityEngine;
using System.Collections.Generic;
class Util
{
    
    public static string serverDomain = "file://";
    public static string assetbundleSuffix = ".u";
    public static string localPath = ZalveFen.GTGamePackage.getSDCardPath() + "/" + ZalveFen.GTGamePackage.GetAppId() + "/";
    public static string path = serverDomain + localPath;

    public static void writeToJason(Dictionary<string, List<string>> dic, String fileName, bool isPrettyPrint = true)
    {
    }
    public static string getAssetName(string path, bool suffix = false)
    {
        var parts = path.Split('/');
        if (suffix) {

            return parts[parts.Length - 1];
        }
        else {
            // Without suffix, only the text before the first dot is kept: "res/a/b.png" gives "b"
            // and "x.y.u" gives "x"; with suffix the whole last segment, "b.png", is returned.
            var nameParts = parts[parts.Length - 1].Split('.');
            return nameParts[0];
        }
    }

    public static string normalLizePath(string path)
    {

        return path.Replace(@"\", "/");
    }
}
