/*
 * Shows a fixed Turkish privacy notice inside a web view on a Xamarin.Forms page. The constructor
 * loads the page's XAML, fills an HtmlWebViewSource field with an inline HTML fragment, and hands
 * that source to the web view named webView. The text is hard-coded and nothing is fetched, so
 * every instance of the page shows the same content. The order of steps matters: the XAML must be
 * loaded before the web view can receive the source.
 */
using fenviTix.ControlView;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace fenviTix.Pages.MenuPages
{
    public partial class PrivacyDataPage : ContentPage
    {
        /// <summary>
        /// Holds the HTML for this page instance. The field initializer runs before the constructor
        /// body, so the object already exists when its Html property is set. It is created once per
        /// page, filled once, and not changed after construction.
        /// </summary>
        HtmlWebViewSource _source = new HtmlWebViewSource();
        /// <summary>
        /// This is the page's only member with logic. It takes no input and cannot produce
        /// different output. Changing the notice means editing the string below, and the XAML
        /// layout only decides where the web view sits on the page.
        /// </summary>
        public PrivacyDataPage()
        {
            // This call builds the controls declared in the page's XAML and sets up named elements
            // such as webView as fields. It has to run before webView is used further down. If it
            // ran later or not at all, that field would still be null, and the assignment at the
            // end would throw a NullReferenceException.
            InitializeComponent();


            _source.Html =
@"<p style=""background: white;""><span style=""font-size: 15.5pt; font-family: 'Hella Regular'; color: black; text-transform: uppercase;"">ONE IXVAVIO CHAT kIşIsel gIzlIlIğInIze saygı duyar </span></p>
<p style=""background: white;""><span style=""font-size: 10.0pt; color: #6a7a86;"">İnternet sayfalarının işletmecisi olarak One IxvaVio Chat, kişisel verilerin korunmasını son derece ciddiye almaktadır. Kişisel verilerinizin işlenmesi sırasında kişisel gizliliğinizin korunması ve aynı zamanda t&uuml;m ticari bilgilerin g&uuml;venliği, bizim iş s&uuml;re&ccedil;lerimizde g&ouml;z &ouml;n&uuml;nde bulundurduğumuz &ouml;nemli bir fakt&ouml;rd&uuml;r. Web sayfalarımızı ziyaret ettiğiniz sırada toplanan kişisel verileri gizlilik i&ccedil;erisinde ele alıyor ve bunları yalnızca yasalara uygunluk &ccedil;er&ccedil;evesinde işliyoruz. Veri koruma ve bilgi g&uuml;venliği, şirket politikamızın ayrılmaz bir par&ccedil;asıdır.<br /> Web sayfalarımız ve App&acute;imiz, başka sağlayıcıların bu veri koruma beyanının kapsamında olmayan web sayfalarına bağlantılar i&ccedil;erebilir. Bu sayfaların işletmecilerinin veri koruma kanunu h&uuml;k&uuml;mlerine uyup uymadıkları konusunda hi&ccedil;bir etkimiz bulunmamaktadır.</span></p>
<p style=""background: white;""><span style=""font-size: 15.5pt; font-family: 'Hella Regular'; color: black; text-transform: uppercase;"">KIşIsel verIler</span></p>
<p style=""background: white;""><span style=""font-size: 10.0pt; color: #6a7a86;"">Kişisel veriler, kimliğinizi &ouml;ğrenmek i&ccedil;in kullanılabilecek olan verilerdir. Adınız, adresiniz, posta adresiniz, telefon numaranız bu bilgiler arasındadır. Kimliğinizle ilişkilendirilmeyen bilgiler (&ouml;rneğin web sitesi ve app&acute;lerimizin kullanıcılarının sayısı gibi), bu bilgiler arasında değildir.</span></p>
<p style=""background: white;""><span style=""font-size: 15.5pt; font-family: 'Hella Regular'; color: black; text-transform: uppercase;"">KIşIsel verIlerIn toplanması, saklanması ve IşlenmesI </span><span style=""font-size: 10.0pt; color: #6a7a86;""><br /> Web sayfalarımızı ziyaret ettiğinizde, internet servis sağlayıcınızın adını, bizi ziyaret etmek i&ccedil;in kullandığınız web sayfasını ve App&acute;imiz, bizim sitemizde ziyaret ettiğiniz web sayfalarını ve ziyaretin tarihi ile s&uuml;resini kaydetmekteyiz. Genellikle bunların dışında sizinle ilgili kişisel bilgi toplanmaz. B&ouml;ylece, temel olarak kimliğinizi a&ccedil;ıklamadan web sitemizi kullanabilirsiniz.<br /> Web sayfalarımızın &ouml;zel b&ouml;l&uuml;mlerini ziyaret etmek ya da belirli kampanyalara katılmak istemeniz durumunda, buna y&ouml;nelik olarak ek veriler toplanabilir ve kaydedilebilir. Bu gibi durumlarda, ilgili verilerin hangi ama&ccedil;larla kullanılacağı konusunda her seferinde ayrıca bilgilendirme yapmaktayız.<br /> Kişisel verilerin a&ccedil;ıklanması, &ouml;rneğin bir ankete katılmak i&ccedil;in, bir isteğin g&ouml;nderilmesi ya da bir s&ouml;zleşmenin ifası i&ccedil;in gerekli olabilir.<br /> Web sayfalarımızın bazı alanları i&ccedil;in ayrıca &ouml;zel bir oturum a&ccedil;ılması (Login) gereklidir. O zaman kayıt ve/veya oturum a&ccedil;ma işlemi i&ccedil;in size adınızı ve/veya diğer kişisel bilgilerinizi sormaktayız. Bu verileri bildirip bildirmemek, sizin serbest kararınıza kalmıştır. &Ouml;rneğin belirli bilgilerin alınması gibi bazı eylemler i&ccedil;in, bazı bilgiler mutlaka gereklidir. Mutlaka gerekli olan verileri, ""zorunlu alanlar"" olduklarını belirten yıldız işaretinden anlayabilirsiniz. Bunların dışında ""zorunlu alanlar"" olarak işaretlenmemiş ek bilgiler talep edilecek olursa, o zaman isteğe bağlı bilgiler s&ouml;z konusudur.</span></p>
<p style=""background: white;""><span style=""font-size: 15.5pt; font-family: 'Hella Regular'; color: black; text-transform: uppercase;"">KIşIsel verIlerIn belIrlI ama&ccedil;larla kullanılması ve başkalarına aktarılması </span></p>
<p style=""background: white;""><span style=""font-size: 10.0pt; color: #6a7a86;"">Kişisel verilerinizi web sayfalarının teknik y&ouml;netimi, m&uuml;şteri y&ouml;netimi, &uuml;r&uuml;n anketleri ile her seferinde yalnızca gerekli olan ve izin verilen kapsamda pazarlama ama&ccedil;ları i&ccedil;in kullanıyoruz. Sizin rızanız olmadan, &ouml;zellikle de reklam ama&ccedil;lı, verilerinizi bizim şirket grubu dışındaki &uuml;&ccedil;&uuml;nc&uuml; kişilere aktarmıyoruz. <br /> Kanunen veya mahkeme kararıyla y&uuml;k&uuml;ml&uuml; tutulmamız durumunda, bilgilerinizi yetkili makamlara aktarmaktayız.</span></p>
<p style=""background: white;""><span style=""font-size: 15.5pt; font-family: 'Hella Regular'; color: black; text-transform: uppercase;"">&Ccedil;erezlerIn kullanılması</span></p>
<p style=""background: white;""><span style=""font-size: 10.0pt; color: #6a7a86;"">&Ccedil;erezler hakkında bilgiler</span></p>
<p style=""margin-bottom: 13.85pt; background: white;""><span style=""font-size: 10.0pt; color: #6a7a86;"">&Ccedil;erez (Cookie), bir internet sayfasını ziyaret ettiğinizde cihazınıza depolanan ve bu sayede cihazınızın tanımlanmasına yardımcı olan k&uuml;&ccedil;&uuml;k bir metin dosyasıdır. Bir web sitesinin farklı sayfalarını ziyaret eder ya da bir web sayfasına geri d&ouml;necek olursanız, bilgileri kaydetmek i&ccedil;in &ccedil;erezlerden faydalanılır. Bu &ccedil;erezler kişisel bilgiler i&ccedil;ermezler ve bir vir&uuml;s&uuml; etkinleştirebilecek herhangi bir programı &ccedil;alıştırmazlar.</span></p>
<p style=""margin-bottom: 13.85pt; background: white;""><span style=""font-size: 10.0pt; color: #6a7a86;"">İşlevsellik: Bu kategoriye ait olan &ccedil;erezler, web sitesinin &ouml;ng&ouml;r&uuml;len şekilde &ccedil;alışması i&ccedil;in, ziyaret&ccedil;inin cihazına depolanırlar.</span></p>
<p style=""margin-bottom: 13.85pt; background: white;""><span style=""font-size: 10.0pt; color: #6a7a86;"">İstatistik: Bu kategorideki &ccedil;erezler, ziyaret&ccedil;i deneyimini iyileştirmek i&ccedil;in, web sitesinin ziyaret&ccedil;ileri hakkında istatistiklerin toplanmasında kullanılırlar. Toplanan veriler, dahili olarak kullanılır ve &uuml;&ccedil;&uuml;nc&uuml; kişilere aktarılmazlar.</span></p>
<p style=""margin-bottom: 13.85pt; background: white;""><span style=""font-size: 10.0pt; color: #6a7a86;"">Normal olarak internet tarayıcıları &ccedil;erezleri otomatik olarak kabul edecek şekilde ayarlanmıştır. Ancak &ccedil;erezlerin kaydedilmesini devre dışı bırakabilir ya da internet tarayıcınızı &ccedil;erezler g&ouml;nderildiğinde sizi uyaracak şekilde ayarlayabilirsiniz.</span></p>
<p style=""background: white;""><span style=""font-size: 15.5pt; font-family: 'Hella Regular'; color: black; text-transform: uppercase;"">Se&ccedil;me olanağı </span></p>
<p style=""background: white;""><span style=""font-size: 10.0pt; color: #6a7a86;"">Verilerinizi sadece sizi &uuml;r&uuml;nlerimiz hakkında bilgilendirmek ve gerektiğinde &uuml;r&uuml;nlerimiz hakkında sizinle anket yapmak i&ccedil;in kullanmak istiyoruz. Tabii ki bu t&uuml;r kampanyalara katılım isteğe bağlıdır. Eğer bunu kabul etmiyorsanız, verileri uygun şekilde engellememiz ya da silmemiz i&ccedil;in bize her zaman mesaj g&ouml;nderebilirsiniz. Bunun i&ccedil;in k&uuml;nyede belirtilen adrese bir e-posta g&ouml;ndermeniz yeterlidir. Diğer bilgileri ilgili yerel web sayfasında bulabilirsiniz.</span></p>
<p style=""background: white;""><span style=""font-size: 15.5pt; font-family: 'Hella Regular'; color: black; text-transform: uppercase;"">BIlgI ve IletIşIm </span></p>
<p style=""background: white;""><span style=""font-size: 10.0pt; color: #6a7a86;"">Kaydedilen verilerinize ilişkin bilgi isteme hakkınız, ayrıca gerektiğinde bu verilerin d&uuml;zeltilmesini, engellenmesini ya da silinmesini isteme hakkınız bulunmaktadır.&nbsp; Verilerin doğruluğuna ilişkin t&uuml;m &ccedil;abalarımıza rağmen, yanlış bilgilerin kaydedilmiş olması durumunda, bunları sizin talebiniz &uuml;zerine d&uuml;zeltmekteyiz. Bununla ilgili muhatap kişi, veri koruma g&ouml;revlimizdir.<br /> Kişisel verilerinizin işlenmesine ilişkin &ouml;neriler ve şikayetler i&ccedil;in aynı şekilde e-posta ya da mektup aracılığıyla veri koruma g&ouml;revlilerimize başvurabilirsiniz.</span></p>
<p>&nbsp;</p>";
            // The source is assigned only after Html is filled, so the web view gets the finished
            // content in a single assignment. Because the content is local HTML and not a URL, no
            // network request is needed to display it.
            webView.Source = _source;
        }
    }
}
