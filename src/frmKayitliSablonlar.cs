using System;
using System.Data.SqlClient;
using System.Windows.Forms;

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
            frmTerminalTanimlari.doldur(dgvListe, "SELECT ID,EVRAKTIPI,DOSYAADI,DOSYAYOLU,TABLOADI,RAPORKODU,SORGUCUMLESI,DEPONO FROM MBTEVRAKSABLONLAR ORDER BY DOSYAADI");
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            if (txtDosyaAdi.Text == "" || txtDosyaYolu.Text == "")
            {
                MessageBox.Show("Dosya Adı ve Dosya Yolu Giriniz", "...:::Uyarı:::...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Boş ya da sayı olmayan depo 0 kaydedilir.
            int.TryParse(txtDepoNo.Text, out int depoNo);
            frmTerminalTanimlari.calistir("UPDATE MBTEVRAKSABLONLAR SET EVRAKTIPI=@evrakTipi,DOSYAYOLU=@dosyaYolu,TABLOADI=@tabloAdi,RAPORKODU=@raporKodu,SORGUCUMLESI=@sorguCumlesi,DEPONO=@depoNo WHERE DOSYAADI=@dosyaAdi",
                "INSERT INTO MBTEVRAKSABLONLAR (EVRAKTIPI,DOSYAYOLU,DOSYAADI,TABLOADI,RAPORKODU,SORGUCUMLESI,DEPONO) VALUES (@evrakTipi,@dosyaYolu,@dosyaAdi,@tabloAdi,@raporKodu,@sorguCumlesi,@depoNo)",
                new SqlParameter("@evrakTipi", txtEvrakTipi.Text), new SqlParameter("@dosyaYolu", txtDosyaYolu.Text), new SqlParameter("@dosyaAdi", txtDosyaAdi.Text),
                new SqlParameter("@tabloAdi", txtTabloAdi.Text), new SqlParameter("@raporKodu", txtRaporKodu.Text), new SqlParameter("@sorguCumlesi", txtSorguCumlesi.Text), new SqlParameter("@depoNo", depoNo));
            listele();
        }

        private void btnSil_Click(object sender, EventArgs e)
        {
            if (frmTerminalTanimlari.silinsinmi(dgvListe))
            {
                frmTerminalTanimlari.calistir("DELETE FROM MBTEVRAKSABLONLAR WHERE ID=@id", "", new SqlParameter("@id", dgvListe.CurrentRow.Cells["ID"].Value));
                listele();
            }
        }

        // Seçilen şablon kutulara yazılır; kaydedince güncellenir.
        private void dgvListe_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                DataGridViewCellCollection s = dgvListe.Rows[e.RowIndex].Cells;
                txtEvrakTipi.Text = s["EVRAKTIPI"].Value.ToString();
                txtDosyaAdi.Text = s["DOSYAADI"].Value.ToString();
                txtDosyaYolu.Text = s["DOSYAYOLU"].Value.ToString();
                txtTabloAdi.Text = s["TABLOADI"].Value.ToString();
                txtRaporKodu.Text = s["RAPORKODU"].Value.ToString();
                txtSorguCumlesi.Text = s["SORGUCUMLESI"].Value.ToString();
                txtDepoNo.Text = s["DEPONO"].Value.ToString();
            }
        }
    }
}
