/*
 * Uploads one data row and reports errors through the callback.
 */
using System;
using System.Data;

namespace jalmeDor.Ins.GZYBProjectApi.Gui.AutoUpload
{
    public interface IAutoUploadSingleRow
    {

        long UploadData(DataRow dr, Action<string> actionError);

    }
}
