/*
 * Envelope each server reply is deserialized into: status code, message, payload.
 */
namespace SolsaTor.Core.Web
{
    public class RespBase<T>
    {
        public ErrorCode code { get; set; }
        public string msg { get; set; }
        public T data { get; set; }
    }
}
