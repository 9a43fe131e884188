/*
 * Holds an API address given at construction; subclasses may reset it.
 */
namespace SolsaTor.Core.Web
{
    public class WebAPIBase
    {
        public string API_URI { get; protected set; }

        public WebAPIBase(string api_uri)
        {
            this.API_URI = api_uri;
        }
    }
}
