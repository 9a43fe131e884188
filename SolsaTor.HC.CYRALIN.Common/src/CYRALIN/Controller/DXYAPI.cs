/*
 * Wraps the bracelet web endpoints as async methods on one shared instance. Each call builds a
 * fresh RestClient from RestAPIHelper.URI_HTTPS plus the instance's API_URL path. It fills a POST
 * request with form fields, a JSON body or multipart files, and hands it to
 * RestAPIHelper.ExecuteRestAPIAsync, which returns a WebAPIResponse. Init can be called first to
 * choose the base path; otherwise the first read of Instance falls back to
 * RestAPIHelper.URI_PROJECT. Apart from API_URL, the methods share no state between calls, and
 * static helpers convert between Unix epoch offsets and DateTime.
 */
using SolsaTor.Core.Report;
using SolsaTor.Core.Web;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using SolsaTor.HC.CYRALIN.Common.DAL;

namespace SolsaTor.CYRALIN.Controller
{
  /// <summary>
  /// Api接口
  /// </summary>
  public class DXYAPI
  {
    /// <summary>
    /// Shared instance, created by Init or by the first Instance read; nothing shown here sets it
    /// back to null.
    /// </summary>
    private static DXYAPI _instance;
    /// <summary>
    /// Api接口
    /// </summary>
    public static DXYAPI Instance
    {
      get
      {
        // With no earlier Init, the project path from RestAPIHelper becomes API_URL; a later Init
        // call still replaces API_URL on this same object.
        if (_instance == null)
        {
          Init(RestAPIHelper.URI_PROJECT);
        }
        return _instance;
      }
    }

    /// <summary>
    /// Private so that instances come only from Init.
    /// </summary>
    private DXYAPI() { }

    /// <summary>
    /// API 地址
    /// </summary>
    public string API_URL { get; private set; }

    /// <summary>
    /// 初始化Api
    /// </summary>
    /// <param name="apiURL">Api地址</param>
    /// <returns></returns>
    public static DXYAPI Init(string apiURL)
    {
      // Re-initialising keeps the same object and only swaps its base path, so references callers
      // already hold use the new API_URL on their next request.
      if (_instance != null)
      {
        _instance.API_URL = apiURL;
      }
      else
      {
        _instance = new DXYAPI() { API_URL = apiURL };
      }
      return _instance;
    }

    /// <summary>
    /// 将毫秒转换为时间
    /// </summary>
    /// <param name="milliseconds"></param>
    /// <returns></returns>
    public static DateTime ConvertMillisecondsToDateTime(long? milliseconds)
    {
      // A missing value maps to default(DateTime), that is DateTime.MinValue; the HasValue test
      // repeats the null test.
      if (milliseconds == null || !milliseconds.HasValue)
      {
        return default(DateTime);
      }
      // The epoch value has Kind Unspecified, which ToLocalTime treats as UTC: 3,600,000 ms
      // becomes one hour past the Unix epoch in UTC, then shifted into the machine's time zone.
      var startTime = new DateTime(1970, 1, 1);
      startTime = startTime.AddMilliseconds(milliseconds.Value);
      return startTime.ToLocalTime();
    }

    /// <summary>
    /// 将秒转换为时间
    /// </summary>
    /// <param name="seconds"></param>
    /// <returns></returns>
    public static DateTime ConvertSecondsToDateTime(long? seconds)
    {
      // Same steps as the millisecond version, but counting whole seconds: 60 gives one minute
      // past the epoch in UTC before the local shift.
      if (seconds == null || !seconds.HasValue)
      {
        return default(DateTime);
      }
      var startTime = new DateTime(1970, 1, 1);
      startTime = startTime.AddSeconds(seconds.Value);
      return startTime.ToLocalTime();
    }

    /// <summary>
    /// 将时间转换为毫秒
    /// </summary>
    /// <param name="dateTime"></param>
    /// <returns></returns>
    public static long ConvertToMilliseconds(DateTime dateTime)
    {
      // 621355968000000000 is the tick count of the Unix epoch and 10000 ticks make one
      // millisecond, so this inverts ConvertMillisecondsToDateTime. A Local or Unspecified input
      // is first treated as local and moved to UTC. Integer division drops leftover ticks: 15,000
      // ticks past the epoch gives 1.
      return ((dateTime.ToUniversalTime().Ticks - 621355968000000000) / 10000);
    }

    /// <summary>
    /// 开始佩戴手环
    /// </summary>
    /// <param name="braceletId">手环ID</param>
    /// <param name="minutes">时长</param>
    /// <returns></returns>
    public async Task<WebAPIResponse<object>> StartUseBracelet(string uuid, string braceletId, DateTime startTime, int minutes)
    {

      // The URL joins the HTTPS root, API_URL and the endpoint with single slashes, so a slash
      // already at either end of API_URL would be doubled.
      var client = new RestClient($"{RestAPIHelper.URI_HTTPS}/{API_URL}/braceletData/startUseBracelet");
      var request = new RestRequest(Method.POST);
      request.AddParameter("userUuid", uuid);
      request.AddParameter("braceletId", braceletId);
      // The time is sent as the DateTime's own wall-clock text on a 24-hour clock, with no zone
      // and no Kind conversion, unlike the epoch helpers.
      request.AddParameter("startTimeStr", startTime.ToString("yyyy-MM-dd HH:mm:ss"));
      request.AddParameter("useMinute", minutes);
      // Success and failure are whatever WebAPIResponse RestAPIHelper builds; this method adds no
      // handling of its own.
      var response = await RestAPIHelper.ExecuteRestAPIAsync<object>(client, request, "StartUseBracelet");
      return response;
    }
    /// <summary>
    /// 提交监测数据
    /// </summary>
    /// <returns></returns>
    public async Task<WebAPIResponse<SubmitMonitorDataResp>> SubmitMonitorData(string uuid, string braceletID, string startTime, CyralinMonitorData cyralinMonitorData, List<string> audioCollection)
    {
      // Field names on this endpoint are snake_case, while the braceletData endpoints use
      // camelCase; each name is sent exactly as written.
      var client = new RestClient($"{RestAPIHelper.URI_HTTPS}/{API_URL}/bracelet/submitMonitorData");
      var request = new RestRequest(Method.POST);
      request.AddParameter("user_uuid", uuid);
      // startTime arrives already formatted, so its text format is the caller's choice here,
      // unlike StartUseBracelet.
      request.AddParameter("start_time_str", startTime);
      request.AddParameter("bracelet_id", braceletID);
      // Every CyralinMonitorData property maps one-to-one to a field; a null cyralinMonitorData
      // throws at this first read, before any request is sent.
      request.AddParameter("shiying_state", cyralinMonitorData.ShiYingState);
      request.AddParameter("shiying_level", cyralinMonitorData.ShiYingLevel);
      request.AddParameter("jiji_state", cyralinMonitorData.JiJiState);
      request.AddParameter("jiji_level", cyralinMonitorData.JiJiLevel);
      request.AddParameter("zukang_state", cyralinMonitorData.ZuKangState);
      request.AddParameter("zukang_level", cyralinMonitorData.ZuKangLevel);
      request.AddParameter("jinzhang_state", cyralinMonitorData.JinZhangState);
      request.AddParameter("jinzhang_level", cyralinMonitorData.JinZhangLevel);
      request.AddParameter("energy_energy_state", cyralinMonitorData.Energy_Energy_State);
      request.AddParameter("energy_energy_state_level", cyralinMonitorData.Energy_Energy_State_Level);
      request.AddParameter("rate_of_change_2", cyralinMonitorData.Rate_Of_Change_2);
      request.AddParameter("rate_of_change_2_level", cyralinMonitorData.Rate_Of_Change_2_Level);
      request.AddParameter("heart_rate", cyralinMonitorData.HeartRate);
      request.AddParameter("fatigue_state2_num", cyralinMonitorData.FatigueState2Num);
      request.AddParameter("fatigue_state2_minutes", cyralinMonitorData.FatigueState2Minutes);
      request.AddParameter("sleepiness_num", cyralinMonitorData.SleepinessNum);
      request.AddParameter("sleepiness_minutes", cyralinMonitorData.SleepinessMinutes);
      request.AddParameter("energy_state", cyralinMonitorData.Energy_State);
      request.AddParameter("energy_level", cyralinMonitorData.EnergyLevel);
      request.AddParameter("bm_state", cyralinMonitorData.BM_State);
      request.AddParameter("bm_level", cyralinMonitorData.BMLevel);
      request.AddParameter("visual_fatigue_feel_state", cyralinMonitorData.Visual_Fatigue_Feel_State);
      request.AddParameter("mental_fatigue_feel_state", cyralinMonitorData.Mental_Fatigue_Feel_State);
      request.AddParameter("fatigue_state_2", cyralinMonitorData.Fatigue_State_2);
      request.AddParameter("fatigue_change_state", cyralinMonitorData.Fatigue_Change_State);
      request.AddParameter("sleepiness_state", cyralinMonitorData.Sleepiness_State);
      request.AddParameter("visual_fatigue_num", cyralinMonitorData.VisualFatigueNum);
      request.AddParameter("visual_fatigue_minutes", cyralinMonitorData.VisualFatigueMinutes);
      request.AddParameter("mental_fatigue_num", cyralinMonitorData.MentalFatigueNum);
      request.AddParameter("mental_fatigue_minutes", cyralinMonitorData.MentalFatigueMinutes);
      request.AddParameter("rate_of_change", cyralinMonitorData.Rate_Of_Change);
      request.AddParameter("change_level", cyralinMonitorData.ChangeLevel);
      request.AddParameter("visual_fatigue_state", cyralinMonitorData.VisualFatigueState);
      request.AddParameter("visual_fatigue_level", cyralinMonitorData.VisualFatigueLevel);
      request.AddParameter("mental_fatigue_state", cyralinMonitorData.MentalFatigueState);
      request.AddParameter("mental_fatigue_level", cyralinMonitorData.MentalFatigueLevel);
      request.AddParameter("fatigue_state", cyralinMonitorData.FatigueState);
      request.AddParameter("fatigue_level", cyralinMonitorData.FatigueLevel);
      // Audio entries are joined into one semicolon-separated field.
      var audios = new System.Text.StringBuilder();
      // audioCollection must not be null; an empty list sends an empty audios field. For ["a","b"]
      // the loop builds "a;b;" and Remove strips the last separator, leaving "a;b".
      if (audioCollection.Count > 0)
      {
        foreach (var audio in audioCollection)
        {
          audios.AppendFormat("{0};", audio);
        }
        audios.Remove(audios.Length - 1, 1);
      }
      request.AddParameter("audios", audios.ToString());

      var response = await RestAPIHelper.ExecuteRestAPIAsync<SubmitMonitorDataResp>(client, request, "SubmitMonitorData");
      return response;
    }

    /// <summary>
    /// 停止佩戴手环
    /// </summary>
    /// <param name="braceletId">手环ID</param>
    /// <returns></returns>
    public async Task<WebAPIResponse<object>> StopUseBracelet(string uuid, string braceletId)
    {
      var client = new RestClient($"{RestAPIHelper.URI_HTTPS}/{API_URL}/braceletData/stopUseBracelet");
      var request = new RestRequest(Method.POST);
      request.AddParameter("userUuid", uuid);
      request.AddParameter("braceletId", braceletId);
      var response = await RestAPIHelper.ExecuteRestAPIAsync<object>(client, request, "StopUseBracelet");
      return response;
    }

    /// <summary>
    /// 提交手环报告数据
    /// </summary>
    /// <returns></returns>
    public async Task<WebAPIResponse<UploadResp>> SubmitBraceletData(BraceletReport braceletReport)
    {
      // Unlike the form-based calls, this endpoint takes the whole report as one JSON object.
      var client = new RestClient($"{RestAPIHelper.URI_HTTPS}/{API_URL}/bracelet/submitBraceletData");
      var request = new RestRequest(Method.POST);
      // Every series on the report, including the comma-joined strings built by
      // BraceletReportSaver, travels inside this JSON body.
      request.AddJsonBody(braceletReport);
      var response = await RestAPIHelper.ExecuteRestAPIAsync<UploadResp>(client, request, "SubmitBraceletData");
      // When Code is anything but ErrorCode.Success, the trace line also carries the full report
      // serialized to JSON, so a failed upload can be inspected from the log.
      Trace.WriteLine($"[SubmitBraceletData] code={response.Code}, data={response.RestResponse.Content}{(response.Code != ErrorCode.Success ? ", " + JsonConvert.SerializeObject(braceletReport) : "")}");
      return response;
    }

    /// <summary>
    /// 提交手环文件
    /// </summary>
    /// <returns></returns>
    public async Task<WebAPIResponse<object>> SubmitBraceletFile(long reportId, string file, string[] org_files)
    {
      var client = new RestClient($"{RestAPIHelper.URI_HTTPS}/{API_URL}/bracelet/submitBraceletFile");
      var request = new RestRequest(Method.POST);
      // Forces a multipart body even when only reportId is present, so the form keeps the same
      // shape whether or not files are attached.
      request.AlwaysMultipartFormData = true;
      request.AddHeader("Content-Type", "multipart/form-data");
      request.AddParameter("reportId", reportId);
      // A null or empty path skips the main file part.
      if (!string.IsNullOrEmpty(file))
      {
        request.AddFile("file", file);
      }
      if (org_files != null && org_files.Length > 0)
      {
        // Each original file goes under the repeated field name orgFiles. Its size is traced in
        // whole kilobytes by integer division, so 1,500 bytes logs 1kb. A missing path makes
        // FileInfo.Length throw before the request is sent.
        foreach (var f in org_files)
        {
          var fileInfo = new FileInfo(f);
          Trace.WriteLine($"{fileInfo.Name} size: {fileInfo.Length / 1024}kb");
          request.AddFile("orgFiles", f);
        }
      }
      var response = await RestAPIHelper.ExecuteRestAPIAsync<object>(client, request, "SubmitBraceletFile");
      // The reportId is logged with the outcome so that this upload can be matched to the
      // SubmitBraceletData call that produced the id.
      Trace.WriteLine($"[SubmitBraceletFile] reportId={reportId}, code={response.Code}, data={response.RestResponse.Content}");
      return response;
    }

    /// <summary>
    /// 获取手环情绪
    /// </summary>
    /// <returns></returns>
    public async Task<WebAPIResponse<GetBraceletEmotionResp>> GetBraceletEmotion(int type)
    {
      var client = new RestClient($"{RestAPIHelper.URI_HTTPS}/{API_URL}/bracelet/getBraceletEmotion");
      var request = new RestRequest(Method.POST);
      // type is passed through unchanged as the only form field.
      request.AddParameter("type", type);
      var response = await RestAPIHelper.ExecuteRestAPIAsync<GetBraceletEmotionResp>(client, request, "GetBraceletEmotion");
      return response;
    }
  }
}
