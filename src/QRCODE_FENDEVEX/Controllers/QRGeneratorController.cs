/*
 * Builds a printable pass with a QR code from form data. The GET Index prefills a QrModel with a
 * sample GSTIN and purchaser, the current time, and a validity time ten hours later. The POST
 * Index redirects to PrintQr, which parses and reformats ValidUpto, joins several fields into one
 * text, encodes it as a QR PNG, and hands the view that image as a data URL.
 */
using QRCODE_FENDEVEX.Models;
using QRCoder;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace QRCODE_FENDEVEX.Controllers
{
    public class QrgeneratorController : Controller
    {
        // GET: Qrgenerator
        public ActionResult Index()
        {
            QrModel model = new QrModel 
            {
                GSTIN = "00AAAAA0000A1Z0",
                DateTime = DateTime.Now.ToString("dd/MM/yyyy h:mm:ss tt"),
                ValidUpto = DateTime.Now.AddHours(10).ToString("dd/MM/yyyy h:mm:ss tt"),
                NameOfPurchaser = "EXAMPLE BUILDERS LTD"
            };
            return View(model);
        }

        [HttpPost]
        public ActionResult Index(QrModel model)
        {
            // The model's properties become query-string route values, and PrintQr binds them back
            // from the GET request.
            return RedirectToAction("PrintQr",model);
        }

        public ActionResult PrintQr(QrModel model)
        {
            QRCodeGenerator qrGenerator = new QRCodeGenerator();
            // The en-IN culture reads the date day-first, matching the dd/MM/yyyy text Index
            // writes; text it cannot parse throws FormatException.
            DateTime validupto = Convert.ToDateTime(model.ValidUpto, new CultureInfo("en-IN"));
            string vdate = validupto.ToString("dd/MM/yyyy h:mm:ss tt");
            string qrText = $"Registration No: {model.RegistrationNo}" +
                            $"Form J No: {model.FormNo}" +
                            $" Vehicle No: {model.RegistrationOfVehicle}" +
                            $"Mineral: {model.NameOfMineral}" +
                            $" Mineral Weight: {model.WeightOfMineral} Ton" +
                            $"Destination Address: {model.Destination}" +
                            $"Driver Mob No: N / A        Valid Upto: {vdate}";
            // Level Q error correction lets the code survive roughly a quarter of its modules
            // being damaged.
            QRCodeData qrCodeData = qrGenerator.CreateQrCode(qrText, QRCodeGenerator.ECCLevel.Q);
            QRCode qrCode = new QRCode(qrCodeData);
            // Each QR module is drawn 20 pixels square.
            Bitmap qrCodeImage = qrCode.GetGraphic(20);
            using (MemoryStream ms = new MemoryStream())
            {
                qrCodeImage.Save(ms, ImageFormat.Png);
                byte[] byteImage = ms.ToArray();
                // Embedding the PNG as base64 lets the view show it without a separate image
                // request.
                model.QrURL = "data:image/png;base64," + Convert.ToBase64String(byteImage);
            }

            model.ValidUpto = vdate;
            return View(model);
        }
    }
}
