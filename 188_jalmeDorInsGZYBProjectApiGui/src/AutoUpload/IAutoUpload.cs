/*
 * Batch contract: GetData loads a time range, then UploadData sends it with progress.
 */
using System;

namespace jalmeDor.Ins.GZYBProjectApi.Gui.AutoUpload
{
    public interface IAutoUpload
    {

        string Title { get; set; }

        long GetData(string begintime, string endtime);

        long UploadData(Action<int, int, string> action);

    }



}
