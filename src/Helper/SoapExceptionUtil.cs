/*
 * Reads the error fields from a SoapException's Detail XML, which is expected to hold an Error
 * element with ErrorCode, ErrorMessage and ErrorSource children.
 */
using System;
using System.Web.Services.Protocols;
using System.Xml;

namespace velveTo.Helper
{
    class SoapExceptionUtil
    {
        public int ErrorCode;
        public string ErrorMessage = string.Empty;
        public string ErrorSource = string.Empty;

        public SoapExceptionUtil(SoapException soapEx)
        {
            XmlDocument detailDoc = new XmlDocument();
            detailDoc.LoadXml(soapEx.Detail.OuterXml);

            XmlNode errorNode = detailDoc.DocumentElement.SelectSingleNode("Error");
            try
            {
                // A missing or non-numeric ErrorCode gives 0; a missing ErrorMessage or
                // ErrorSource node is not handled and throws.
                ErrorCode = int.Parse(errorNode.SelectSingleNode("ErrorCode").InnerText);
            }
            catch (Exception)
            {
                ErrorCode = 0;
            }
            ErrorMessage = errorNode.SelectSingleNode("ErrorMessage").InnerText;
            ErrorSource = errorNode.SelectSingleNode("ErrorSource").InnerText;
        }
    }

}
