// Stand-in for the central server client library's ImageCodec: the codec of the video a view port shows.
namespace Quanelin
{
    public enum ImageCodec
    {
        Unknown = 0,
        H264 = 1,
        H265 = 2,
        Mjpeg = 3,
        Mpeg4 = 4,
    }
}
