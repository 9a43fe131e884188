using System.Drawing;
using System.Threading.Tasks;

namespace SelreLix.Core.Services
{
    public interface IImageSizerService
    {
        /// <summary>
        /// Pixel size of a bundled image (by file name) or of an image at an http address; 0x0 when
        /// it cannot be read.
        /// </summary>
        Task<Size> GetSizeForImage(string fileName);
    }
}
