/*
 * Uploads one kind of stored report and its raw files to the server, and keeps the files on disk
 * until the server accepts them. Raw files wait in Cache/<type>/<local id> until the report's data
 * is submitted and a server id comes back. Files whose upload then fails move to
 * Upload/<type>/<server id>, where later runs retry them. Each public method sets
 * IsUploadingCachedReports for its run, and a batch stops early on a not-logged-in or network
 * error. Subclasses supply the database context and the two submit calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;
using SolsaTor.Core.DAL;
using SolsaTor.Core.Web;
using SelreLix.Core.Events;
using SQLite;

namespace SolsaTor.Core.Report
{
    public abstract class ReportUploaderBase<T> : IReportUploader<T> where T : ReportBase, new()
    {
        /// <summary>
        /// Reports that already have a server id are deleted once their end time is more than this
        /// long ago; see DeleteUselessReportsAsync.
        /// </summary>
        public TimeSpan DeleteReportTime { get; } = TimeSpan.FromDays(7);

        /// <summary>
        /// Set for the length of any public upload call; a call that finds it set returns a busy
        /// message at once instead of starting a second run.
        /// </summary>
        public bool IsUploadingCachedReports { get; private set; }

        /// <summary>
        /// Reports shorter than this are discarded instead of submitted. At the default of zero,
        /// only a report whose end time is before its start time falls below it.
        /// </summary>
        public virtual TimeSpan MinUploadDuration { get; protected set; } = TimeSpan.Zero;

        /// <summary>
        /// Holds one subfolder per report whose data the server has accepted, named by server
        /// report id; files here are retried on every run.
        /// </summary>
        private readonly string _uploadDirectory;
        /// <summary>
        /// Holds one subfolder per report, named by its local database Id, with raw files not yet
        /// uploaded.
        /// </summary>
        private readonly string _cacheDirectory;

        protected abstract IAsyncDbContext _dbContext { get; }
        /// <summary>
        /// Receives a single path: CheckAndSubmitFilesAsync passes either the lone file in the
        /// folder or one zip of all of them.
        /// </summary>
        protected abstract Task<WebAPIResponse<object>> SubmitFilesAsync(long reportId, string[] files);

        /// <summary>
        /// On Success, its Response.report_id becomes the report's ReportId.
        /// </summary>
        protected abstract Task<WebAPIResponse<UploadResp>> SubmitDataAsync(T report);

        public ReportUploaderBase()
        {
            // The report type's class name keeps the folders of different report types apart.
            _uploadDirectory = Path.Combine(Constants.UPLOAD_DIRECTORY, typeof(T).Name);
            _cacheDirectory = Path.Combine(Constants.CACHE_DIRECTORY, typeof(T).Name);
        }

        #region 上传原始报告文件

        public async Task<UploadResult<object>> UploadOriginalReportsAsync()
        {
            if (IsUploadingCachedReports)
            {
                return new UploadResult<object> { ErrorMessage = "正在同步数据, 请稍后再试" };
            }

            IsUploadingCachedReports = true;
            UploadResult<object> result;
            try
            {
                result = await InnerUploadOriginalReportsAsync();
            }
            finally
            {
                IsUploadingCachedReports = false;
            }
            return result;
        }

        protected async Task<UploadResult<object>> InnerUploadOriginalReportsAsync()
        {
            // Handles the retry folder first, then the cache folder; ErrorMessage ends up as the
            // last non-empty message from either pass.
            UploadResult<object> result = new UploadResult<object>();
            if (Directory.Exists(_uploadDirectory))
            {
                //为了避免将不同类型的types混在一起了, 这里没有GetFiles, 而是先获取报告所有目录名, 再获取目录下都有哪些原始文件
                var uploadDirectories = Directory.GetDirectories(_uploadDirectory);
                foreach (var directory in uploadDirectories)
                {
                    // Upload subfolders are already named by server report id, so the name goes
                    // straight to the submit call.
                    if (long.TryParse(new DirectoryInfo(directory).Name, out long reportId))
                    {
                        var submitResponse = await CheckAndSubmitFilesAsync(directory, reportId);
                        if (!string.IsNullOrEmpty(submitResponse.Message))
                        {
                            result.ErrorMessage = submitResponse.Message;
                        }
                        result.ResponseCollection.Add(submitResponse);
                        // A break here ends only this loop; the cache pass below still runs.
                        if (submitResponse.Code == ErrorCode.LOGIN_MSG_NOLOGIN || submitResponse.Code == ErrorCode.NetworkError)
                        {
                            //Token过期, 则停止以下操作
                            break;
                        }
                    }
                    else
                    {
                        EventBus.Instance.Publish(new ExceptionEvent(new Exception("directoryName cannot cast to reportId. directory: " + directory), "", nameof(InnerUploadOriginalReportsAsync)));
                        //目录名必须为Id, 如果不为Id, 删除该目录
                        Directory.Delete(directory, true);
                    }
                }
            }

            if (Directory.Exists(_cacheDirectory))
            {
                //为了避免将不同类型的types混在一起了, 这里没有GetFiles, 而是先获取报告所有目录名, 再获取目录下都有哪些原始文件
                var cacheDirectories = Directory.GetDirectories(_cacheDirectory);
                foreach (var directory in cacheDirectories)
                {
                    if (long.TryParse(new DirectoryInfo(directory).Name, out long id))
                    {
                        //cache目录的目录名为数据库id, 所以需要先获取report
                        var report = await GetReportAsync(id);
                        // A report with no server id yet, or a missing row, leaves the folder
                        // untouched until InnerUploadReportAsync has submitted the report's data.
                        if (report != null && report.ReportId != 0)
                        {
                            // Files that fail here move to the upload folder under the server id.
                            var submitResponse = await UploadCacheOriginalReportAsync(directory, report.ReportId);
                            if (!string.IsNullOrEmpty(submitResponse.Message))
                            {
                                result.ErrorMessage = submitResponse.Message;
                            }
                            result.ResponseCollection.Add(submitResponse);
                            if (submitResponse.Code == ErrorCode.LOGIN_MSG_NOLOGIN || submitResponse.Code == ErrorCode.NetworkError)
                            {
                                //Token过期, 则停止以下操作
                                break;
                            }
                        }
                    }
                    else
                    {
                        EventBus.Instance.Publish(new ExceptionEvent(new Exception("directoryName cannot cast to reportId. directory: " + directory), "", nameof(InnerUploadOriginalReportsAsync)));
                        //目录名必须为Id, 如果不为Id, 删除该目录
                        Directory.Delete(directory, true);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Submits a cache folder under the server id. On Success, CheckAndSubmitFilesAsync has
        /// already deleted the folder; otherwise the remaining files, by then possibly just the
        /// zip, move to Upload/&lt;type&gt;/&lt;reportId&gt; for later retries.
        /// </summary>
        protected async Task<WebAPIResponse<object>> UploadCacheOriginalReportAsync(string orgDirectory, long reportId)
        {
            var submitResponse = await CheckAndSubmitFilesAsync(orgDirectory, reportId);
            if (submitResponse.Code != ErrorCode.Success)
            {
                var destDirectory = Path.Combine(_uploadDirectory, reportId.ToString());
                if (!Directory.Exists(destDirectory))
                {
                    Directory.CreateDirectory(destDirectory);
                }
                var files = Directory.GetFiles(orgDirectory);
                foreach (var file in files)
                {
                    FileInfo fileInfo = new FileInfo(file);
                    var destFile = Path.Combine(destDirectory, fileInfo.Name);
                    // A file whose name is already present in the destination stays in the cache
                    // folder instead of being overwritten.
                    if (!File.Exists(destFile))
                    {
                        File.Move(file, destFile);
                    }
                }
            }
            return submitResponse;
        }

        #endregion 上传原始报告文件

        #region 上传报告内容

        /// <summary>
        /// 上传报告内容 (先将原始报告文件同步到服务器，再提交报告内容)
        /// </summary>
        /// <returns></returns>
        public async Task<UploadResult<UploadResp>> UploadReportsAsync()
        {
            if (IsUploadingCachedReports)
            {
                return new UploadResult<UploadResp> { ErrorMessage = "正在同步数据, 请稍后再试" };
            }
            IsUploadingCachedReports = true;
            UploadResult<UploadResp> result;
            try
            {
                // Raw files are sent first and that result is dropped; only the report-data result
                // is returned.
                await InnerUploadOriginalReportsAsync();
                result = await InnerUploadReportsAsync();
            }
            finally
            {
                IsUploadingCachedReports = false;
            }
            return result;
        }

        protected async Task<UploadResult<UploadResp>> InnerUploadReportsAsync()
        {
            UploadResult<UploadResp> result = new UploadResult<UploadResp>();
            // Only rows without a server id are submitted, so a row whose submit failed keeps
            // ReportId 0 and is picked up again on the next run.
            List<T> reports = await GetNotUploadReportsAsync();
            if (reports.Count > 0)
            {
                for (int i = 0; i < reports.Count; i++)
                {
                    var uploadResp = await InnerUploadReportAsync(reports[i]);
                    if (!string.IsNullOrEmpty(uploadResp.Message))
                    {
                        result.ErrorMessage = uploadResp.Message;
                    }
                    result.ResponseCollection.Add(uploadResp);
                    if (uploadResp.Code == ErrorCode.LOGIN_MSG_NOLOGIN || uploadResp.Code == ErrorCode.NetworkError)
                    {
                        //Token过期, 则停止以下操作
                        break;
                    }
                }
            }
            // Runs even after an early break. Example: with the 7-day DeleteReportTime, an
            // uploaded report that ended 8 days ago is removed, while one that ended 6 days ago
            // stays.
            await DeleteUselessReportsAsync();
            return result;
        }

        public async Task<WebAPIResponse<UploadResp>> UploadReportAsync(T report)
        {
            if (IsUploadingCachedReports)
            {
                return new WebAPIResponse<UploadResp> { Message = "正在同步数据, 请稍后再试" };
            }

            IsUploadingCachedReports = true;
            WebAPIResponse<UploadResp> submitReportResp;
            try
            {
                submitReportResp = await InnerUploadReportAsync(report);
            }
            finally
            {
                IsUploadingCachedReports = false;
            }
            return submitReportResp;
        }

        protected async Task<WebAPIResponse<UploadResp>> InnerUploadReportAsync(T report)
        {
            // Raw files of a report that has not been submitted yet live under its local Id.
            string directory = Path.Combine(_cacheDirectory, report.Id.ToString());
            var duration = report.endTime - report.startTime;
            // Example: with MinUploadDuration of 30 minutes, a 20-minute report falls short, so
            // its row and files are deleted and the message names 30 minutes.
            if (duration < MinUploadDuration)
            {
                //数据不完整,不上传
                await _dbContext.DeleteEntityAsync(report);
                if (Directory.Exists(directory))
                    Directory.Delete(directory, true);
                // The Success code lets batch loops keep going, yet the non-empty message still
                // becomes the batch ErrorMessage.
                return new WebAPIResponse<UploadResp>
                {
                    Code = ErrorCode.Success,
                    Message = $"使用时长不足{(int)MinUploadDuration.TotalMinutes}分钟，无法生成报告。"
                };
            }

            // On a non-success code nothing changes locally, so the report and its files are tried
            // again later.
            var response = await SubmitDataAsync(report);
            if (response.Code == ErrorCode.Success)
            {
                //提交成功标记reportId, 并上传原始文件
                if (response.Response != null)
                {
                    // The server id is saved before the files are sent, so if the run stops here
                    // the cache pass can still find the folder, since that pass needs ReportId
                    // set.
                    report.ReportId = response.Response.report_id;
                    await _dbContext.UpdateEntityAsync(report);
                    // Its response is not returned; files that fail to upload move to the upload
                    // folder.
                    await UploadCacheOriginalReportAsync(directory, report.ReportId);
                }
                else
                {
                    //找不到响应, 删除假数据
                    if (Directory.Exists(directory))
                    {
                        // The row keeps ReportId 0, so its data is submitted again on the next
                        // run.
                        Directory.Delete(directory, true);
                    }
                }
            }
            return response;
        }

        #endregion 上传报告内容

        /// <summary>
        /// 检查文件是否存在, 因为中途APP可能闪退或者中断, 所以这里校验下文件是否存在
        /// </summary>
        private async Task<WebAPIResponse<object>> CheckAndSubmitFilesAsync(string directory, long reportId)
        {
            // Stays null when the folder is missing, which the last line turns into Success so
            // callers treat it as nothing to do.
            WebAPIResponse<object> response = null;
            if (Directory.Exists(directory))
            {
                var files = Directory.GetFiles(directory);
                if (files.Length > 0)
                {
                    string singleFilePath = "";
                    bool zipCreated = true;
                    // Several files are packed into one zip so that only a single file is
                    // submitted.
                    if (files.Length > 1)
                    {
                        try
                        {
                            // The zip name comes from the first file: the text before the first
                            // dot is split on underscores, and the second part is used if it is 14
                            // characters. Example: a_12345678901234.bin gives 12345678901234.zip,
                            // while a name with no underscore falls through to the timestamp
                            // below.
                            string[] fileSplits = new FileInfo(files[0]).Name.Split(new char[] { '.' })[0].Split(new char[] { '_' });
                            if (fileSplits.Length > 1 && fileSplits[1].Length == 14)
                            {
                                singleFilePath = Path.Combine(directory, fileSplits[1] + ".zip");
                            }
                        }
                        catch (Exception ex)
                        {
                            EventBus.Instance.Publish(new ExceptionEvent(ex, "", nameof(CheckAndSubmitFilesAsync)));
                        }

                        if (string.IsNullOrEmpty(singleFilePath))
                            //获取文件名失败的情况, 则取当前日期作为文件名
                            singleFilePath = Path.Combine(directory, DateTime.Now.ToString("yyyyMMddHHmmss") + ".zip");

                        // A zip of that name left by an earlier attempt is reused as it is and
                        // counts as created.
                        if (!File.Exists(singleFilePath))
                        {
                            System.Diagnostics.Trace.WriteLine("create zipFile, Path: " + singleFilePath);
                            // A failed zip leaves zipCreated false, so after a failed submit the
                            // original files are kept.
                            zipCreated = QuickZip(files, singleFilePath);
                        }
                        System.Diagnostics.Trace.Write($"Is zipFile exists: {File.Exists(singleFilePath)}");
                    }
                    else
                    {
                        // A single file, including a zip kept from an earlier failed attempt, is
                        // sent as it is.
                        singleFilePath = files[0];
                    }

                    try
                    {
                        // An exception becomes a response carrying the exception and its message,
                        // so the caller sees a failure instead of a throw.
                        response = await SubmitFilesAsync(reportId, new string[] { singleFilePath });
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Trace.WriteLine("submitFile failed. message: " + ex.Message);
                        response = new WebAPIResponse<object> { Exception = ex, Message = ex.Message };
                    }

                    if (response.Code == ErrorCode.Success)
                    {
                        // Success removes the whole folder, originals and zip alike.
                        Directory.Delete(directory, true);
                    }
                    else
                    {
                        // After a failed multi-file upload with a built zip the originals are deleted
                        // and only the zip remains, so the next attempt submits that single file.
                        if (files.Length > 1 && zipCreated)
                        {
                            //上传失败时, 删除单文件
                            foreach (var file in files)
                            {
                                File.Delete(file);
                            }
                        }
                    }
                    // Published for every attempted submit, whether it succeeded or failed.
                    EventBus.Instance.Publish(new UploadOriginalReportEvent(response));
                }
                else Directory.Delete(directory, true);//目录为空时, 删除该目录
            }
            return response ?? new WebAPIResponse<object>() { Code = ErrorCode.Success };
        }

        /// <summary>
        /// Builds the zip fresh, storing each file under its bare name, and reports success only if
        /// the file exists afterwards; on any exception the partial zip is removed and false is
        /// returned.
        /// </summary>
        private bool QuickZip(string[] filesToZip, string destinationZipFullPath)
        {
            try
            {
                // ZipArchiveMode.Create needs a file that does not exist yet, so any earlier zip
                // is removed first.
                if (File.Exists(destinationZipFullPath))
                {
                    File.Delete(destinationZipFullPath);
                }
                using (ZipArchive archive = ZipFile.Open(destinationZipFullPath, ZipArchiveMode.Create))
                {
                    foreach (string filePath in filesToZip)
                        archive.CreateEntryFromFile(filePath, Path.GetFileName(filePath), CompressionLevel.Optimal);
                }
                return File.Exists(destinationZipFullPath);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine($"Create zip file failed. Exception: {ex}");
                try { if (File.Exists(destinationZipFullPath)) File.Delete(destinationZipFullPath); } catch (Exception) { }
                return false;
            }
        }

        /// <summary>
        /// Looks the report up by local database Id; the caller handles a null result for a folder
        /// whose row is gone.
        /// </summary>
        protected Task<T> GetReportAsync(long id)
        {
            return _dbContext.GetEntityAsync<T>(r => r.Id == id);
        }

        protected virtual async Task<List<T>> GetNotUploadReportsAsync()
        {
            // Pending reports are those the server has not yet given an id.
            return await _dbContext.GetEntitiesAsync<T>(e => e.ReportId == 0);
        }

        protected virtual Task DeleteUselessReportsAsync()
        {
            // Only reports already accepted by the server qualify, so age alone does not remove
            // unsent data.
            return _dbContext.DeleteEntitiesAsync<T>(e => e.ReportId != 0 && DateTime.Now.Subtract(e.endTime) > DeleteReportTime);
        }
    }
}
