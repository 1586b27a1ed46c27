// Stands in for the vendor's Dcm2Jpg.dll, built on DCMTK.
#include <codecvt>
#include <locale>
#include "dcmtk/dcmimgle/dcmimage.h"
#include "dcmtk/dcmimage/diregist.h"
#include "dcmtk/dcmjpeg/dipijpeg.h"
#include "dcmtk/dcmjpeg/djdecode.h"

extern "C" int Dcm2JpgFileEx(const char16_t *dcmFile, const char16_t *jpegFile, int imageSize, int frame)
{
    std::wstring_convert<std::codecvt_utf8_utf16<char16_t>, char16_t> utf8;
    DJDecoderRegistration::registerCodecs();
    DicomImage image(utf8.to_bytes(dcmFile).c_str(), 0, frame, 1);
    if (image.getStatus() != EIS_Normal)
    {
        return image.getStatus();
    }
    DiJPEGPlugin plugin;
    return !image.writePluginFormat(&plugin, utf8.to_bytes(jpegFile).c_str());
}
