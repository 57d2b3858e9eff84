// Stand-in for the remote translation web service that TestNameSpace.TranslationService calls,
// which can't be had here. It answers the SOAP operation Translate on the URL that the program's
// App.config names, translating word by word from glossary.txt beside it: source and target come
// from the Language member's name (French2German: French to German), and a word it doesn't know
// stays as it is.
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;

namespace Stubs
{
public class TranslationServer
{
	public static void Main()
	{
		string url = ConfigurationManager.AppSettings["TranslationService"];
		Start(url);
		Console.WriteLine("Translation service stand-in listening on " + url);
		Thread.Sleep(Timeout.Infinite);
	}

	public static HttpListener Start(string url)
	{
		string[][] glossary = File.ReadAllLines(Path.Combine(
			Path.GetDirectoryName(typeof(TranslationServer).Assembly.Location), "glossary.txt"))
			.Select(line => line.Split('\t')).ToArray();
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add(url);
		listener.Start();
		new Thread(() =>
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception)
				{
					return;	// the listener was closed
				}
				Answer(context, glossary);
			}
		}) { IsBackground = true }.Start();
		return listener;
	}

	private static void Answer(HttpListenerContext context, string[][] glossary)
	{
		try
		{
			XElement operation = XDocument.Load(context.Request.InputStream).Root
				.Elements().First(body => body.Name.LocalName == "Body").Elements().First();
			string[] pair = Argument(operation, "language").Split('2');
			int from = Array.IndexOf(glossary[0], pair[0]), to = Array.IndexOf(glossary[0], pair[1]);
			string result = Regex.Replace(Argument(operation, "text"), @"\w+", word =>
			{
				string[] row = glossary.Skip(1).FirstOrDefault(
					words => string.Equals(words[from], word.Value, StringComparison.OrdinalIgnoreCase));
				return row == null ? word.Value : row[to];
			});
			XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/", ns = operation.Name.Namespace;
			byte[] response = Encoding.UTF8.GetBytes(new XElement(soap + "Envelope",
				new XElement(soap + "Body", new XElement(ns + "TranslateResponse",
					new XElement(ns + "TranslateResult", result)))).ToString(SaveOptions.DisableFormatting));
			context.Response.ContentType = "text/xml; charset=utf-8";
			context.Response.OutputStream.Write(response, 0, response.Length);
		}
		catch (Exception)
		{
			context.Response.StatusCode = 500;
		}
		context.Response.Close();
	}

	private static string Argument(XElement operation, string name)
	{
		return (string)operation.Elements().FirstOrDefault(argument => argument.Name.LocalName == name) ?? "";
	}
}
}
