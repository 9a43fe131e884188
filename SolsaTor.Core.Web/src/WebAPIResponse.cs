/*
 * What RestAPIHelper returns: server code and payload, raw reply, message and any caught
 * exception.
 */
using RestSharp;
using System;

namespace SolsaTor.Core.Web
{
    public class WebAPIResponse<T>
    {
        public ErrorCode Code { get; set; }

        public IRestResponse RestResponse { get; set; }
        public string Message { get; set; }
        public T Response { get; set; }
        public Exception Exception { get; set; }
    }
}
