/*
 * Brings the database schema up to date and prepares the transfer form when it loads. First it
 * creates any missing tables, columns and a currency-rate function. Then it configures the form
 * for a server or client machine from static settings held on frmGiris, fills the address and
 * count-slip lists, and picks a printer. Every schema change is guarded by an existence check on
 * the shared mob helper (tabloVarmi, KolonVarmi, fonksiyonVarmi returning 0), so repeated loads
 * leave existing objects alone. The count-slip list uses the separate Baglanti connection and
 * depends on the date shown in dtSayimTarihi at that moment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Norvelia
{
    public partial class frmAktarma : Form
    {
        /// <summary>
        /// Helper used for every existence check and every DDL or UPDATE statement in
        /// sistemGuncellemeV2.
        /// </summary>
        Norvelia mob = new Norvelia();
        /// <summary>
        /// Connection wrapper that sayimFisnoDoldur opens and closes on each call.
        /// </summary>
        DbConnection Baglanti = new DbConnection();

        public frmAktarma()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: both schema routines run before any list is filled or any timer is
        /// enabled, so later steps see the updated tables.
        /// </summary>
        private void frmAktarma_Load(object sender, EventArgs e)
        {
            // Any value other than "0", including null, becomes "1", so after load the flag holds
            // only "0" or "1".
            if (frmGiris.iskontoVarmi != "0")
            {
                frmGiris.iskontoVarmi = "1";
            }

            // The older schema routine runs first, and the V2 routine follows it.
            sistemGuncelleme();

            sistemGuncellemeV2();

            NorveliaServer.Islemler.VersiyonGuncelle(true);

            cmbDat.SelectedIndex = 0;
            // Setting SelectedIndex to 0 throws ArgumentOutOfRangeException if the combo box has
            // no items. It is set again after adresEkleListele so the first entry is selected
            // whatever that call leaves behind.
            cmbAdresGirisCikis.SelectedIndex = 0;
            adresEkleListele();
            cmbAdresGirisCikis.SelectedIndex = 0;

            // Lists the count slips for the date dtSayimTarihi holds at load time, which is its
            // designer or default value.
            sayimFisnoDoldur();

            cmbYazicilar.Items.Clear();

            // On a server, chkAktarimlar shows the inverse of aktarimAcik, so a checked box means
            // transfers are off. Both timers follow aktarimAcik directly. A pcTipi other than
            // SERVER or CLIENT leaves the timers and check boxes at their designer state.
            if (frmGiris.pcTipi == "SERVER")
            {
                chkYaziciAktif.Checked = frmGiris.yazdirmaAcik;
                chkAktarimlar.Checked = !frmGiris.aktarimAcik;
                sayisalOzet();
                timerAktarma.Enabled = frmGiris.aktarimAcik;
                timerAktarma2.Enabled = frmGiris.aktarimAcik;
                chkAktarimlar.Checked = !frmGiris.aktarimAcik;
                chkYaziciAktif.Checked = frmGiris.yazdirmaAcik;
            }
            else if (frmGiris.pcTipi == "CLIENT")
            {
                timerAktarma.Enabled = false;
                // Client machines lose tabPage1 entirely and show ntfmbt instead.
                tabControl1.TabPages.Remove(tabPage1);
                ntfmbt.Visible = true;
                cmbDat.SelectedIndex = 0;

                chkYaziciAktif.Checked = frmGiris.yazdirmaAcik;
                chkAktarimlar.Checked = frmGiris.aktarimAcik;

                timerAktarma.Enabled = frmGiris.aktarimAcik;
                timerAktarma2.Enabled = frmGiris.aktarimAcik;
                // Although chkAktarimlar was set to aktarimAcik a few lines above, it ends up
                // inverted here, the same as on a server. If aktarimAcik is true, the timers run
                // and the box is unchecked.
                chkAktarimlar.Checked = !frmGiris.aktarimAcik;
                chkYaziciAktif.Checked = frmGiris.yazdirmaAcik;
            }

            // InstalledPrinters yields the names of the printers installed on this machine.
            foreach (String printer in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                cmbYazicilar.Items.Add(printer);

            // This defaults to the first printer. With no printers installed, the combo box is
            // left without a selection instead of throwing.
            if (cmbYazicilar.Items.Count > 0)
                cmbYazicilar.SelectedIndex = 0;

            // The first printer whose name contains the given model text is selected, and printing
            // is switched on. This overrides the yazdirmaAcik value applied above.
            for (int t = 0; t < cmbYazicilar.Items.Count; t++)
                if (cmbYazicilar.Items[t].ToString().Contains("ZDesigner GC420t"))
                {
                    cmbYazicilar.SelectedIndex = t;
                    chkYaziciAktif.Checked = true;
                    break;
                }
        }

        /// <summary>
        /// Each block builds a CREATE TABLE statement and runs it only when the table is missing.
        /// Later blocks add single columns the same way, so the routine can run on every load.
        /// </summary>
        private void sistemGuncellemeV2()
        {
            //---- TABLO GÜNCELLEMELERİ V2!! ---------------------------//

            string sqlTerminaller = @"CREATE TABLE [dbo].[MBTTERMINALLER]([ID] [int] IDENTITY(1,1) NOT NULL,
                                            [TERMINALNO] [nvarchar](10) NOT NULL,
                                            [LISANSNO] [nvarchar](255) NOT NULL,      
                                            [DEPONO] [int] NOT NULL,                                                                                  
	                                        [AKTIF] [int] NOT NULL,
CONSTRAINT [PK_MBTTERMINALLER] PRIMARY KEY CLUSTERED 
(
	[TERMINALNO] ASC
)
) ON [PRIMARY]";

            // The primary key is TERMINALNO, not ID, so each terminal number can appear only once.
            if (mob.tabloVarmi("MBTTERMINALLER") == 0)
            {
                mob.SQLCalistir(sqlTerminaller, 0);
            }

            string sqlKullanicilar = @"CREATE TABLE [dbo].[MBTKULLANICILAR]([ID] [int] IDENTITY(1,1) NOT NULL,
                                            [TERMINALNO] [nvarchar](10) NOT NULL,
                                            [KULLANICIADI] [nvarchar](25) NOT NULL,
                                            [SIFRE] [nvarchar](50) NOT NULL,
                                            [DEPONO] [int] NOT NULL,
                                            [REYONKODU] [nvarchar](25) NULL,
	                                        [AKTIF] [int] NOT NULL,
CONSTRAINT [PK_MBTKULLANICILAR] PRIMARY KEY CLUSTERED 
(
	[KULLANICIADI] ASC
)
) ON [PRIMARY]";

            // The key is KULLANICIADI alone, so a user name is unique across all terminals and
            // depots.
            if (mob.tabloVarmi("MBTKULLANICILAR") == 0)
            {
                mob.SQLCalistir(sqlKullanicilar, 0);
            }

            string sqlEvrakSablonlar = @"CREATE TABLE [dbo].[MBTEVRAKSABLONLAR](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[EVRAKTIPI] [nvarchar](50) NULL,
	[DOSYAYOLU] [nvarchar](500) NULL,
	[DOSYAADI] [nvarchar](50) NULL,
	[TABLOADI] [nvarchar](50) NULL DEFAULT (''),
	[RAPORKODU] [nvarchar](2555) NULL DEFAULT (''),
	[SORGUCUMLESI] [nvarchar](max) NULL DEFAULT (''),
    [DEPONO] [int] NULL,
 CONSTRAINT [PK_MBTEVRAKSABLONLAR] PRIMARY KEY CLUSTERED 
(
	[ID] ASC
)
) ON [PRIMARY]";
            if (mob.tabloVarmi("MBTEVRAKSABLONLAR") == 0)
            {
                mob.SQLCalistir(sqlEvrakSablonlar, 0);
            }

            string sqlYaziciTanimlari = @"CREATE TABLE [dbo].[MBTYAZICITANIMLARI]([ID] [int] IDENTITY(1,1) NOT NULL,    
                                            [TERMINALNO] [int] NOT NULL,                                         
                                            [YAZICI] [nvarchar](255) NOT NULL,    
                                            [TIPI] [nvarchar](25) NOT NULL,      
                                            [DEPONO] [int] NOT NULL,                                                                                  
	                                        [AKTIF] [int] NOT NULL,
CONSTRAINT [PK_MBTYAZICITANIMLARI] PRIMARY KEY CLUSTERED 
(
	[ID] ASC
)
) ON [PRIMARY]";

            if (mob.tabloVarmi("MBTYAZICITANIMLARI") == 0)
            {
                mob.SQLCalistir(sqlYaziciTanimlari, 0);
            }

            string sqlSablonlar = @"CREATE TABLE [dbo].[MBTSABLONLAR]([ID] [int] IDENTITY(1,1) NOT NULL,
                                            [DEPONO] [int] NOT NULL,
                                            [RAFETIKETI] [nvarchar](255) NOT NULL,    
                                            [URUNETIKETI] [nvarchar](255) NOT NULL,    
                                            [SEVKIYATETIKETI] [nvarchar](255) NOT NULL,                                            
                                            [IRSALIYE] [nvarchar](255) NOT NULL,
                                            [SIPARIS] [nvarchar](255) NOT NULL,
                                            [DAT] [nvarchar](255) NOT NULL,
                                            [FATURA] [nvarchar](255) NOT NULL,                                            
CONSTRAINT [PK_MBTSABLONLAR] PRIMARY KEY CLUSTERED 
(
	[ID] ASC
)
) ON [PRIMARY]";

            if (mob.tabloVarmi("MBTSABLONLAR") == 0)
            {
                mob.SQLCalistir(sqlSablonlar, 0);
            }

            string sqlEtiketler = @"CREATE TABLE [dbo].[MBTETIKETLER]([ID] [int] IDENTITY(1,1) NOT NULL,
                                            [EVRAKSIRA] [int] NOT NULL,
                                            [TERMINALNO] [nvarchar](10) NOT NULL,
                                            [KULLANICIADI] [nvarchar](25) NOT NULL,                                             
                                            [TARIH] [smalldatetime] NOT NULL,   
                                            [KAYITZAMANI] [smalldatetime] NOT NULL,      
                                            [GUNCELLEMEZAMANI] [smalldatetime] NOT NULL,      
                                            [DEPONO] [int] NOT NULL,                                                                                  
	                                        [STOKKODU] [nvarchar](50) NOT NULL,
                                            [PARTIKODU] [nvarchar](50) NULL,
                                            [LOTNO] [int] NULL,
                                            [SERINUMARASI] [nvarchar](100) NULL,  
                                            [YAZICIADI] [nvarchar](100) NULL,           
                                            [SABLONADI] [nvarchar](50) NULL,          
                                            [MIKTAR] [float] NOT NULL,
                                            [ETIKETMIKTARI] [int] NOT NULL,
                                            [BIRIMKODU] [nvarchar](50) NOT NULL,                                            
                                            [OKUTULANBARKOD] [nvarchar](500) NOT NULL,
                                            [ACIKLAMA1] [nvarchar](50) NOT NULL,
                                            [ACIKLAMA2] [nvarchar](50) NOT NULL,
                                            [ACIKLAMA3] [nvarchar](50) NOT NULL,                                            
                                            [AKTIF] [int] NOT NULL,
CONSTRAINT [PK_MBTETIKETLER] PRIMARY KEY CLUSTERED 
(
	[ID] ASC
)
) ON [PRIMARY]";

            if (mob.tabloVarmi("MBTETIKETLER") == 0)
            {
                mob.SQLCalistir(sqlEtiketler, 0);
            }

            string sqlSevkiyatEtiketleri = @"CREATE TABLE [dbo].[MBTSEVKIYATETIKETLERI]([ID] [int] IDENTITY(1,1) NOT NULL,
                                            [EVRAKSERI] [nvarchar](50) NOT NULL,                                            
                                            [EVRAKSIRA] [int] NOT NULL,
                                            [TERMINALNO] [nvarchar](10) NOT NULL,
                                            [KULLANICIADI] [nvarchar](25) NOT NULL,                                             
                                            [TARIH] [smalldatetime] NOT NULL,   
                                            [KAYITZAMANI] [smalldatetime] NOT NULL,      
                                            [GUNCELLEMEZAMANI] [smalldatetime] NOT NULL,
                                            [IRSALIYESERI] [nvarchar](50) NOT NULL,                                            
                                            [IRSALIYESIRA] [int] NULL,                                             
                                            [YAZICIADI] [nvarchar](100) NULL,           
                                            [SABLONADI] [nvarchar](50) NULL,                                          
                                            [AKTIF] [int] NOT NULL,
CONSTRAINT [PK_MBTSEVKIYATETIKETLERI] PRIMARY KEY CLUSTERED 
(
	[ID] ASC
)
) ON [PRIMARY]";

            if (mob.tabloVarmi("MBTSEVKIYATETIKETLERI") == 0)
            {
                mob.SQLCalistir(sqlSevkiyatEtiketleri, 0);
            }
            // Only TOPLAMKOLI is checked. KOLINO is added in the same step, so both columns appear
            // together on a table that has neither.
            if (mob.KolonVarmi("MBTSEVKIYATETIKETLERI", "TOPLAMKOLI") == 0)
            {
                mob.SQLCalistir("ALTER TABLE MBTSEVKIYATETIKETLERI ADD TOPLAMKOLI INT NULL DEFAULT (1)", 0);
                mob.SQLCalistir("ALTER TABLE MBTSEVKIYATETIKETLERI ADD KOLINO INT NULL DEFAULT (1)", 0);
            }
            // Etiket sorgusu yazıcının basıldığı yeri (SERVER/LOKAL) ve LOKAL yazıcının bilgisayar
            // adını okur. Bu kolondan önce tanımlanan yazıcılar sunucuda basıyordu: SERVER olur.
            if (mob.KolonVarmi("MBTYAZICITANIMLARI", "YAZDIRMATIPI") == 0)
            {
                // In SQL Server, adding a nullable column with a default leaves existing rows NULL
                // unless WITH VALUES is used. The UPDATE that follows fills SERVER into rows that
                // already exist.
                mob.SQLCalistir("ALTER TABLE MBTYAZICITANIMLARI ADD YAZDIRMATIPI NVARCHAR(25) NULL DEFAULT ('SERVER')", 0);
                mob.SQLCalistir("UPDATE MBTYAZICITANIMLARI SET YAZDIRMATIPI='SERVER'", 0);
            }
            if (mob.KolonVarmi("MBTYAZICITANIMLARI", "BILGISAYARADI") == 0)
            {
                // No backfill is done here, so existing printer rows keep a NULL computer name.
                mob.SQLCalistir("ALTER TABLE MBTYAZICITANIMLARI ADD BILGISAYARADI NVARCHAR(100) NULL", 0);
            }
            // Terminal etiketi basımı (BarkodEtiketYaz) parti numarası ve etiket tarihini okur.
            if (mob.KolonVarmi("ZZZ_MBTETIKET", "PARTINO") == 0)
            {
                // PARTINO and ETIKETTARIHI are added independently, each guarded by its own check.
                mob.SQLCalistir("ALTER TABLE ZZZ_MBTETIKET ADD PARTINO NVARCHAR(50) NULL", 0);
            }
            if (mob.KolonVarmi("ZZZ_MBTETIKET", "ETIKETTARIHI") == 0)
            {
                mob.SQLCalistir("ALTER TABLE ZZZ_MBTETIKET ADD ETIKETTARIHI NVARCHAR(25) NULL", 0);
            }


            // The function returns the selling rate of the latest DOVIZ row dated on or before
            // @TARIH for currency number @DOVTIP. With rates dated the 1st and the 5th and @TARIH
            // on the 3rd, it returns the rate from the 1st. It returns 1 when no row matches or
            // the rate is NULL.
            if (mob.fonksiyonVarmi("mbtDovizKurBul") == 0)
            {
                mob.SQLCalistir(@"CREATE FUNCTION [dbo].[mbtDovizKurBul](@DOVTIP int,@TARIH datetime)
RETURNS float
AS
BEGIN
  DECLARE @VAL As float  
  
  select TOP 1 @VAL=ISNULL(DOV_SATIS,1) from NETSIS..DOVIZ WHERE TARIH<=@TARIH AND SIRA=@DOVTIP ORDER BY TARIH DESC
   IF @VAL is NULL SET @VAL=1
  RETURN @VAL
END", 0);
            }

            if (mob.KolonVarmi("ZZZ_PARTINOLAR", "KONTROLEDILDI") == 0)
            {
                // As with YAZDIRMATIPI, existing rows are explicitly set to 0 after the column is
                // added.
                mob.SQLCalistir("ALTER TABLE ZZZ_PARTINOLAR ADD KONTROLEDILDI INT NULL DEFAULT (0)", 0);
                mob.SQLCalistir("UPDATE ZZZ_PARTINOLAR SET KONTROLEDILDI=0", 0);

                // When the column is first added, slips whose delivery-note header date is at
                // least one day before now are marked as transferred and checked. For a run at
                // 10:00, a header dated 09:00 the previous day qualifies, but one dated 11:00 does
                // not. A slip with no header compares against NULL and stays at 0.
                mob.SQLCalistir("UPDATE ZZZ_PARTINOLAR  SET AKTARILDI =1,KONTROLEDILDI=1 WHERE (SELECT TOP 1 TARIH FROM ZZZ_TABLOIRSALIYEUST WHERE FATIRS_NO=ZZZ_PARTINOLAR.FISNO)<=GETDATE()-1", 0);

            }

            if (mob.KolonVarmi("ZZZ_TABLOIRSALIYE", "KONTROLEDILDI") == 0)
            {
                // This is the same add-then-zero pattern, so rows that already exist read as not
                // checked.
                mob.SQLCalistir("ALTER TABLE ZZZ_TABLOIRSALIYE ADD KONTROLEDILDI INT NULL DEFAULT (0)", 0);
                mob.SQLCalistir("UPDATE ZZZ_TABLOIRSALIYE SET KONTROLEDILDI=0", 0);
            }
            if (mob.KolonVarmi("ZZZ_PARTINOLAR", "URETIMTARIHI") == 0)
            {
                // The production date column is nullable and is not backfilled.
                mob.SQLCalistir(@"ALTER TABLE ZZZ_PARTINOLAR ADD URETIMTARIHI DATETIME NULL", 0);

            }
        }

        /// <summary>
        /// Fills cmbSayimFisno with the distinct count-slip numbers whose placement date equals the
        /// chosen date. The date is sent as a yyyy-MM-dd string.
        /// </summary>
        private void sayimFisnoDoldur()
        {
            try
            {
                Baglanti.Baglan();
                String sorgu;
                sorgu = "SELECT DISTINCT(FISNO) AS FISNO FROM ZZZ_ADRESSAYIM WHERE YERLESTIRMETARIHI=@TARIH";
                System.Data.SqlClient.SqlCommand komut;
                komut = new System.Data.SqlClient.SqlCommand(sorgu, Baglanti.conn);
                komut.Parameters.AddWithValue("@TARIH", string.Format("{0:yyyy-MM-dd}", dtSayimTarihi.Value));

                System.Data.SqlClient.SqlDataReader dr = komut.ExecuteReader();
                // The list is cleared only after ExecuteReader succeeds, so a failed query leaves
                // the previous items in place.
                cmbSayimFisno.Items.Clear();
                while (dr.Read())
                {
                    cmbSayimFisno.Items.Add(dr["FISNO"].ToString());
                }
                dr.Close();
                Baglanti.Kapat();
            }

            catch
            {
                Baglanti.Kapat();
                MessageBox.Show("sayım fişi listeleme hatası");
            }
        }
    }
}
