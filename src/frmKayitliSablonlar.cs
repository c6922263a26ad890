/*
 * Lists, edits and deletes rows of MBTEVRAKSABLONLAR through the Ekran helpers. The constructor
 * fills the grid. Clicking a row copies its columns into the text boxes, and Kaydet sends them
 * back as an UPDATE and INSERT pair keyed on DOSYAADI, not ID. The grid is re-queried after each
 * save and after each delete that succeeds.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Norvelia;

namespace NorveliaServer
{
    /// <summary>
    /// Kayıtlı şablonlar (MBTEVRAKSABLONLAR): etiket yazdırma şablonu DOSYAADI ile bulur
    /// (clsGuncelle.kayitliSablonDosyaYolu), bu yüzden kayıt DOSYAADI'na göre güncellenir ya da
    /// eklenir.
    /// </summary>
    public partial class frmKayitliSablonlar : Form
    {
        public frmKayitliSablonlar()
        {
            InitializeComponent();
            listele();
        }

        void listele()
        {
            Ekran.doldur(dgvListe, "SELECT ID,EVRAKTIPI,DOSYAADI,DOSYAYOLU,TABLOADI,RAPORKODU,SORGUCUMLESI,DEPONO FROM MBTEVRAKSABLONLAR ORDER BY DOSYAADI");
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            // Both boxes must be non-empty; text made only of spaces still passes this check.
            if (txtDosyaAdi.Text == "" || txtDosyaYolu.Text == "")
            {
                Ekran.uyar("Dosya Adı ve Dosya Yolu Giriniz");
                return;
            }
            // Boş ya da sayı olmayan depo 0 kaydedilir.
            int.TryParse(txtDepoNo.Text, out int depoNo);
            // The row is matched by DOSYAADI, so changing the name in the box after loading a row
            // no longer targets that row. Every value is bound as a SqlParameter, so quotes in
            // SORGUCUMLESI travel as data and not as SQL text.
            Ekran.calistir("UPDATE MBTEVRAKSABLONLAR SET EVRAKTIPI=@evrakTipi,DOSYAYOLU=@dosyaYolu,TABLOADI=@tabloAdi,RAPORKODU=@raporKodu,SORGUCUMLESI=@sorguCumlesi,DEPONO=@depoNo WHERE DOSYAADI=@dosyaAdi",
                "INSERT INTO MBTEVRAKSABLONLAR (EVRAKTIPI,DOSYAYOLU,DOSYAADI,TABLOADI,RAPORKODU,SORGUCUMLESI,DEPONO) VALUES (@evrakTipi,@dosyaYolu,@dosyaAdi,@tabloAdi,@raporKodu,@sorguCumlesi,@depoNo)",
                new SqlParameter("@evrakTipi", txtEvrakTipi.Text), new SqlParameter("@dosyaYolu", txtDosyaYolu.Text), new SqlParameter("@dosyaAdi", txtDosyaAdi.Text),
                new SqlParameter("@tabloAdi", txtTabloAdi.Text), new SqlParameter("@raporKodu", txtRaporKodu.Text), new SqlParameter("@sorguCumlesi", txtSorguCumlesi.Text), new SqlParameter("@depoNo", depoNo));
            // The grid is re-queried so that it shows the saved values.
            listele();
        }

        private void btnSil_Click(object sender, EventArgs e)
        {
            // Ekran.sil takes the ID value from the grid, and the list is refreshed only when it
            // returns true.
            if (Ekran.sil(dgvListe, "DELETE FROM MBTEVRAKSABLONLAR WHERE ID=@id", "@id", "ID"))
            {
                listele();
            }
        }

        // Seçilen şablon kutulara yazılır; kaydedince güncellenir.
        private void dgvListe_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The column list and the text boxes are paired by position, so DEPONO, the seventh
            // column, goes to txtDepoNo. ID is not copied into any box.
            Ekran.kutulara(dgvListe, e.RowIndex, "EVRAKTIPI,DOSYAADI,DOSYAYOLU,TABLOADI,RAPORKODU,SORGUCUMLESI,DEPONO", txtEvrakTipi, txtDosyaAdi, txtDosyaYolu, txtTabloAdi, txtRaporKodu, txtSorguCumlesi, txtDepoNo);
        }
    }
}
