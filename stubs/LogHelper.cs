// Stand-in for LANBENEX.Framework.Components.Helpers.LogHelper (the maker's own framework, not served anywhere):
// builds the error text and appends it to App_Data/error.log of the application.
using System;
using System.IO;

namespace LANBENEX.Framework.Components.Helpers
{
    public static class LogHelper
    {
        public static void CreateErrorMessage(Exception ex, string className, string methodName, ref string message)
        {
            message = string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}.{2}: {3}", DateTime.Now, className, methodName, ex);
        }

        public static string GetStringError(Exception ex, string className, string methodName, string message)
        {
            if (string.IsNullOrEmpty(message))
            {
                CreateErrorMessage(ex, className, methodName, ref message);
            }
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", "error.log");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.AppendAllText(path, message + Environment.NewLine);
            return message;
        }
    }
}
