using System.IO;
using PdfSharp.Pdf.IO;
using iTextSharp.text.pdf;

namespace PdfSharp.Pdf.IO
{

    /// <summary>
    /// Compatibility wrapper, if error in PdfSharp reader, uses iTextSharp to rebuild an unlocked compatible pdf.
    /// </summary>
    public static class CompatiblePdfReader
    {
        /// <summary>
        /// Compatibility wrapper; try opening corrupted pdf files. First tries directly
        /// with PdfSharp.PdfReader, and if that fails then uses iTextSharp.text.pdf.PdfReader.
        /// </summary>
        /// <param name="pdfPath"></param>
        /// <returns></returns>
        public static PdfDocument Open(string pdfPath)
        {
            // The file is read whole into memory so the fallback can rewind and read the same
            // bytes a second time.
            using (FileStream RawStream = new FileStream(pdfPath, FileMode.Open, FileAccess.Read))
            {
                // The length is cast to int, so files of 2 GB or more cannot be held in one array.
                int iLength = (int)RawStream.Length;
                byte[] pdfImage = new byte[iLength];
                RawStream.Read(pdfImage, 0, iLength);
                RawStream.Close();

                return Open(pdfImage);
            }
        }

        /// <summary>
        /// Compatibility wrapper; try opening corrupted pdf files. First tries directly
        /// with PdfSharp.PdfReader, and if that fails then uses iTextSharp.text.pdf.PdfReader.
        /// </summary>
        /// <param name="fileArray"></param>
        /// <returns></returns>
        public static PdfDocument Open(byte[] fileArray)
        {
            // The array is wrapped without copying; the returned document is opened in Import
            // mode, so pages can be copied out of it but it is not saved back.
            return Open(new MemoryStream(fileArray));
        }

        /// <summary>
        /// Compatibility wrapper; try opening corrupted pdf files. First tries directly
        /// with PdfSharp.PdfReader, and if that fails then uses iTextSharp.text.pdf.PdfReader.
        /// </summary>
        /// <param name="sourceStream"></param>
        /// <returns></returns>
        public static PdfDocument Open(MemoryStream sourceStream)
        {
            // 1st try directly from stream, damaged content streams will throw an exception here
            sourceStream.Position = 0;
            // PdfSharp is tried first; only a PdfReaderException falls through to the rebuild, and
            // any other exception reaches the caller.
            try
            {
                return PdfReader.Open(sourceStream, PdfDocumentOpenMode.Import);
            }
            // 2nd use iTextSharp to rebuild its internal reference table
            catch (PdfReaderException)
            {
                // The first read attempt moved the stream, so it is rewound before iTextSharp
                // reads it.
                sourceStream.Position = 0;
                MemoryStream tempStream = new MemoryStream();
                PdfStamper stamper = new PdfStamper(
                    new iTextSharp.text.pdf.PdfReader(sourceStream),
                    tempStream);
                // Flattening turns form fields into plain page content, and the rebuilt copy is
                // written as PDF 1.4.
                stamper.FormFlattening = true;
                stamper.Writer.SetPdfVersion(iTextSharp.text.pdf.PdfWriter.PdfVersion14);
                // The stamper would otherwise close tempStream on Close, leaving nothing for
                // PdfSharp to read.
                stamper.Writer.CloseStream = false;
                stamper.Close();

                // If the rebuilt bytes still fail, this second exception is not caught here.
                return PdfReader.Open(tempStream, PdfDocumentOpenMode.Import);
            }
        }
    }
}
