/*
 * Runs the site end to end over HTTP. The shared Site fixture starts the app through start.sh on a
 * free loopback port and waits for it to answer. The Isler tests post forms to its pages through
 * Gonder, which copies the page's double-underscore hidden fields into each POST, adds the given
 * field pairs, and returns either the redirect target or the response body. Every test uses the
 * same running site and its data, so tests that count messages first clear the chat with
 * HepsiniSil.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Xunit;

public class Site : IDisposable
{
    public HttpClient Web;
    Process islem;

    public Site()
    {
        // Binding port 0 lets the OS pick a free port, and the listener is stopped so the started
        // site can bind that same port.
        var dinleyici = new TcpListener(IPAddress.Loopback, 0);
        dinleyici.Start();
        string port = ((IPEndPoint)dinleyici.LocalEndpoint).Port.ToString();
        dinleyici.Stop();
        islem = Process.Start(new ProcessStartInfo("bash", AppContext.BaseDirectory + "../../../../start.sh") { Environment = { ["PORT"] = port } });
        Web = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }) { BaseAddress = new Uri("http://127.0.0.1:" + port) };
        // Polls the root page once a second, at most 300 times, until it answers with a success
        // code; a faulted request counts as not ready, and after the last try the constructor
        // returns whether or not the site is up.
        for (int i = 0; i < 300 && Web.GetAsync("/").ContinueWith(t => t.IsFaulted || !t.Result.IsSuccessStatusCode).Result; i++)
            Thread.Sleep(1000);
    }
    /// <summary>
    /// Kill(true) also ends the child processes started by the bash script.
    /// </summary>
    public void Dispose() => islem.Kill(true);
}

public class Isler(Site site) : IClassFixture<Site>
{
    HttpClient web = site.Web;

    async Task<string> Gonder(string sayfa, string html, params string[] alanlar)
    {
        // With no html given, the page is fetched first so its current hidden values can be posted
        // back.
        html ??= await web.GetStringAsync(sayfa);
        var form = Regex.Matches(html, "name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\"").ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);
        // Field names and values alternate, so ("txtMesaj", "x") sets one field; an empty value
        // under a button's name marks that button as pressed.
        for (int i = 0; i < alanlar.Length; i += 2)
            form[alanlar[i]] = alanlar[i + 1];
        var cevap = await web.PostAsync(sayfa, new FormUrlEncodedContent(form));
        // Redirects are not followed, so a redirect gives its Location, for example ending in
        // /Default.aspx, and any other reply gives the page HTML.
        return cevap.Headers.Location?.ToString() ?? await cevap.Content.ReadAsStringAsync();
    }
    async Task<string> KullaniciEkle()
    {
        // The Guid keeps each added user name unique across tests and runs.
        string ad = "kullanıcı " + Guid.NewGuid();
        Assert.EndsWith("/yonetici.aspx", await Gonder("yonetici.aspx", null, "txteklekullanici", ad, "txtekleparola", "şifre", "btneklekaydet", ""));
        return ad;
    }
    Task<string> MesajGonder(string ad, string parola, string konu) =>
        Gonder("Default2.aspx", null, "txtAdGir", ad, "txtParolaGir", parola, "txtMesajBasligi", konu, "txtMesaj", "İçerik ğüşöç", "btnGonder", "");
    async Task<string> HepsiniSil() =>
        await Gonder("yonetici.aspx", await Gonder("yonetici.aspx", null, "btnsohbetsilmeyiac", ""), "btnsilhepsi", "");
    /// <summary>
    /// Posting only __EVENTTARGET with the link's name triggers that link button's postback.
    /// </summary>
    Task<string> Baglanti(string sayfa, string ad) => Gonder(sayfa, null, "__EVENTTARGET", ad);

    [Fact]
    public async Task Sohbet_onar_satir_sayfalanir()
    {
        await HepsiniSil();
        string ad = await KullaniciEkle();
        // Eleven messages at ten rows a page: Başlık 1 to 10 fill page one and Başlık 11 falls on
        // page two, as the asserts below check.
        for (int i = 1; i <= 11; i++)
            await MesajGonder(ad, "şifre", "Başlık " + i + ".");
        string ilk = await web.GetStringAsync("/");
        Assert.Contains("Başlık 10.</b><br />İçerik ğüşöç", ilk);
        Assert.DoesNotContain("Başlık 11.", ilk);
        Assert.Contains("?Page=2", ilk);
        Assert.Contains("Başlık 11.", await web.GetStringAsync("Default.aspx?Page=2"));
    }

    [Fact]
    public async Task Mesaj_gonderilir_ya_da_uyari_verilir()
    {
        await HepsiniSil();
        string ad = await KullaniciEkle();
        Assert.Contains("Kullanıcı Adı Alanı Boş Bırakılamaz.", await MesajGonder("", "şifre", "x"));
        Assert.Contains("Parola Alanı Boş Bırakılamaz.", await MesajGonder(ad, "", "x"));
        Assert.Contains("Kullanıcı Adı veya Parola Yanlış.", await MesajGonder(ad, "yanlış", "x"));
        Assert.EndsWith("/Default.aspx", await MesajGonder(ad, "şifre", "Merhaba"));
        Assert.Contains("Merhaba", await web.GetStringAsync("Default.aspx"));
    }

    [Fact]
    public async Task Baglantilar_yonlendirir()
    {
        Assert.EndsWith("/Default.aspx", await Baglanti("Default2.aspx", "lnkSohbet"));
        Assert.EndsWith("/yonetici.aspx", await Baglanti("Default2.aspx", "lnkYonetici"));
        Assert.EndsWith("/Default.aspx", await Baglanti("yonetici.aspx", "lnkYonetici"));
        Assert.StartsWith("http://www.author-site.example", await Baglanti("yonetici.aspx", "zfrktnc"));
    }

    [Fact]
    public async Task Eklenen_kullanici_mesaj_gonderebilir()
    {
        Assert.EndsWith("/Default.aspx", await MesajGonder(await KullaniciEkle(), "şifre", "x"));
    }

    [Fact]
    public async Task Silme_acilir_ve_kapanir()
    {
        // The delete-all button starts disabled, and the close button is not rendered until
        // deletion is opened.
        string kapali = "disabled=\"disabled\" id=\"btnsilhepsi\"", html = await web.GetStringAsync("yonetici.aspx");
        Assert.Contains(kapali, html);
        Assert.DoesNotContain("btnsohbetsilmeyikapat", html);
        html = await Gonder("yonetici.aspx", html, "btnsohbetsilmeyiac", "");
        Assert.DoesNotContain(kapali, html);
        Assert.Contains("btnsohbetsilmeyikapat", html);
        Assert.Contains(kapali, await Gonder("yonetici.aspx", html, "btnsohbetsilmeyikapat", ""));
    }

    [Fact]
    public async Task Tum_sohbet_silinir()
    {
        await MesajGonder(await KullaniciEkle(), "şifre", "x");
        Assert.Contains("Tüm sohbet silindi.", await HepsiniSil());
        // After deletion, no <p> element remains on the chat page.
        Assert.DoesNotContain("<p>", await web.GetStringAsync("Default.aspx"));
    }
}
