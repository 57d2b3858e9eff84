using System;
using System.Configuration;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace TestNameSpace
{
/// <summary>
/// Client of the translation web service; its Url comes from the application config.
/// </summary>
[WebServiceBinding(Name="TranslationServiceSoap", Namespace="http://tempuri.org/")]
public class TranslationService : SoapHttpClientProtocol
{
	public TranslationService()
	{
		// Read from this program's own config file (iTranslator.exe.config): under Mono, once
		// System.Web.Services is loaded, appSettings in another AppDomain (a test host's) fall
		// back to the host process's config.
		this.Url = ConfigurationManager.OpenExeConfiguration(typeof(TranslationService).Assembly.Location)
			.AppSettings.Settings["TranslationService"].Value;
	}

	[SoapDocumentMethod("http://tempuri.org/Translate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/")]
	public string Translate(Language language, string text)
	{
		object[] results = this.Invoke("Translate", new object[] {language, text});
		return (string)results[0];
	}
}

/// <summary>
/// Language pairs of the service, in the order of MainForm's combo box.
/// </summary>
[XmlType(Namespace="http://tempuri.org/")]
public enum Language
{
	English2Chinese,
	English2French,
	English2German,
	English2Italian,
	English2Japanese,
	English2Korean,
	English2Portuguese,
	English2Spanish,
	Chinese2English,
	French2English,
	French2German,
	German2English,
	German2French,
	Italian2English,
	Japanese2English,
	Korean2English,
	Portuguese2English,
	Russian2English,
	Spanish2English,
}
}
