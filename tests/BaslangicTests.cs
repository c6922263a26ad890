/*
 * Checks what the transfer screen opened by Ortam.AktarmaAc does at start-up. On a fresh setup,
 * opening it creates the expected tables, the TRK function and a printer column, announces a
 * version update and shows zero untransferred rows. A second opening on the same database gives no
 * such message. Two more tests cover the screen itself: minimising hides it behind a tray icon
 * that restores it on click, and a "CLIENT" setup removes the transfer tab.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Norvelia.Tests
{
    public class BaslangicTests
    {
        [Fact]
        public void GiristenAcilanAktarmaEkraniSemayiKurarVeSayilariDoldurur()
        {
            Ortam.Kur();
            frmAktarma f = Ortam.AktarmaAc();
            foreach (string tablo in new[] { "ZZZ_LOGS", "ZZZ_ADRESYERLESIM", "MBTETIKETLER", "MBTPARAMETRELER", "MBTMESAJLASMA" })
                Assert.NotEqual(0, new Norvelia().tabloVarmi(tablo));
            Assert.NotEqual(0, new Norvelia().fonksiyonVarmi("TRK"));
            Assert.NotEqual(0, new Norvelia().KolonVarmi("MBTYAZICITANIMLARI", "BILGISAYARADI"));
            Assert.Contains(Ortam.Mesajlar, m => m.Contains("Sisteminizde Sürüm Güncellemesi Yapılmıştır."));
            Assert.Equal("0", Ortam.Al<TextBox>(f, "txtDATAktarilmayan").Text);
            Ortam.Birak(f);

            // İkinci açılışta şema günceldir: mesaj çıkmaz.
            Ortam.Mesajlar.Clear();
            Ortam.Birak(Ortam.AktarmaAc());
            Assert.DoesNotContain(Ortam.Mesajlar, m => m.Contains("Sürüm"));
        }

        [Fact]
        public void SunucudaKucultulenEkranSimgeyeTiklayincaGeriGelir()
        {
            Ortam.Kur();
            frmAktarma f = Ortam.AktarmaAc();
            Ortam.Tikla(f, "btnKucul");
            Assert.False(f.Visible);
            NotifyIcon simge = Ortam.Al<NotifyIcon>(f, "ntfmbt");
            Assert.True(simge.Visible);
            // OnClick is protected, so reflection raises the icon's click as a user click would;
            // the form's handler must make it visible again.
            typeof(NotifyIcon).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(simge, new object[] { EventArgs.Empty });
            Assert.True(f.Visible);
            Ortam.Birak(f);
        }

        [Fact]
        public void IstemciModundaAktarimSekmesiKalkarVeSimgeGorunur()
        {
            Ortam.Kur("CLIENT");
            frmAktarma f = Ortam.AktarmaAc();
            // In client mode the tabPage1 object still exists, but it is no longer in the tab
            // control's TabPages collection.
            Assert.DoesNotContain(Ortam.Al<TabPage>(f, "tabPage1"), Ortam.Al<TabControl>(f, "tabControl1").TabPages.Cast<TabPage>());
            Assert.True(Ortam.Al<NotifyIcon>(f, "ntfmbt").Visible);
            Ortam.Birak(f);
        }
    }
}
