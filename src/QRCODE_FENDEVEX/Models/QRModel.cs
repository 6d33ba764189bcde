/*
 * Carries one pass's details as plain strings, bound from the form post and again from the
 * redirect's query string.
 */
using System;
using System.Web;

namespace QRCODE_FENDEVEX.Models
{
    public class QrModel
    {
        public string GSTIN { get; set; }
        public string RegistrationNo { get; set; }
        public string OwnerName1 { get; set; }

        public string OwnerName2 { get; set; }
        public string FormNo { get; set; }
        /// <summary>
        /// Text in dd/MM/yyyy h:mm:ss tt form as Index fills it; within this class the name hides
        /// the System.DateTime type.
        /// </summary>
        public string DateTime { get; set; }


        public string LeaseAddress { get; set; }
        public string TypeOfVehicle { get; set; }
        public string RegistrationOfVehicle { get; set; }
        public string NameOfDriver { get; set; }
        public string NameOfMineral { get; set; }
        public string WeightOfMineral { get; set; }
        public string SaleValueTax { get; set; }
        public string CGST { get; set; }
        public string SGST { get; set; }
        public string NameOfPurchaser { get; set; }
        public string AddressOfDestination { get; set; }
        public string Destination { get; set; }
        /// <summary>
        /// PrintQr parses this with en-IN culture and writes back the reformatted string.
        /// </summary>
        public string ValidUpto { get; set; }

        /// <summary>
        /// Holds a data:image/png;base64 URL set by PrintQr, not a link to a file.
        /// </summary>
        public string QrURL { get; set; }
    }
}
