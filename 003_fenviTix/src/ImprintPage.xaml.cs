/*
 * Builds a page that shows a fixed HTML notice in a web view when it is constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace fenviTix
{
    public partial class ImprintPage : ContentPage
    {
        HtmlWebViewSource _source = new HtmlWebViewSource();

        public ImprintPage()
		{
            // Must run first, because the XAML creates webView, and assigning its Source
            // beforehand would hit a null reference.
            InitializeComponent();
            // The notice is a literal string, so changing it means editing this markup, keeping
            // its inner quotes escaped for C#.
            _source.Html = "<p><strong>K&uuml;nye</strong></p>\n<p>&nbsp;</p>\n<p>Icerikten sorumlu:</p>\n<p>&nbsp;</p>\n<p>Northwind Media</p>\n<p>Genel M&uuml;d&uuml;r: Ayse Yilmaz</p>\n<p>Ornek Mahallesi, Deneme sitesi Sokak No: 1</p>\n<p>00000 Ornekkent / Ornekil</p>\n<p>&nbsp;</p>\n<p>T&uuml;rkiye / Turkey</p>\n<p><span style=\"font-size: 10.5pt; font-family: 'Open Sans'; color: #555555;\">&nbsp;</span></p>\n<p>Tel: 00900000000000</p>\n<p>E-mail: <a href=\"mailto:info@northwind-media.example\">info@northwind-media.example</a></p>\n<p><a href=\"http://www.northwind-media.example\">www.northwind-media.example</a></p>";


            // Html is set before the source is assigned, so the view loads the finished markup.
            webView.Source = _source;
        }
    }
}
