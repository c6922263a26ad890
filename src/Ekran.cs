/*
 * Shared screen helpers that each open and close their own DbConnection, so no connection state
 * carries over between calls. doldur binds a query result to a grid, and calistir saves (update,
 * then insert if nothing matched) or deletes, then reports the outcome in a message box. sil asks
 * for confirmation and passes the current row's key to calistir as a delete. kutulara copies a
 * clicked row's cells into controls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Norvelia
{
    /// <summary>
    /// Ekranların ortak işleri: liste doldurma, kaydetme, onaylı silme ve seçilen satırı kutulara yazma.
    /// </summary>
    internal static class Ekran
    {
        internal static void doldur(DataGridView dgv, string q, params SqlParameter[] p)
        {
            DbConnection db = new DbConnection();
            try
            {
                db.Baglan();
                SqlCommand c = new SqlCommand(q, db.conn);
                c.Parameters.AddRange(p);
                DataTable dt = new DataTable();
                new SqlDataAdapter(c).Fill(dt);
                // Binding a new DataTable replaces whatever the grid showed before; if the query
                // fails, the catch only closes the connection, so the grid keeps its previous data
                // and no message appears.
                dgv.DataSource = dt;
                db.Kapat();
            }
            catch
            {
                db.Kapat();
            }
        }

        // Önce güncellenir, güncellenen satır yoksa eklenir. ekle boşsa komut bir silmedir.
        internal static void calistir(string guncelle, string ekle, params SqlParameter[] p)
        {
            DbConnection db = new DbConnection();
            try
            {
                db.Baglan();
                SqlCommand c = new SqlCommand(guncelle, db.conn);
                c.Parameters.AddRange(p);
                // A zero row count means no row matched, so the same parameters are reused with
                // the insert text; saving a new code updates 0 rows and then inserts 1. When ekle
                // is empty the first command is the whole operation.
                if (c.ExecuteNonQuery() == 0 && ekle != "")
                {
                    c.CommandText = ekle;
                    c.ExecuteNonQuery();
                }
                db.Kapat();
                // The message is chosen by ekle alone: non-empty gives the saved message, empty
                // gives the deleted message.
                MessageBox.Show(ekle != "" ? "Kayıt Kaydedildi." : "Kayıt Silindi.", "...:::Bilgilendirme:::...", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                db.Kapat();
                MessageBox.Show(ex.Message, "...:::Hata:::...", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        internal static void uyar(string mesaj)
        {
            MessageBox.Show(mesaj, "...:::Uyarı:::...", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        // Listede seçili satır yoksa uyarır; varsa onaydan sonra satırın kolon değeri parametreyle silinir.
        // Onaylanınca true döner.
        internal static bool sil(DataGridView dgv, string q, string parametre, string kolon)
        {
            if (dgv.CurrentRow == null)
            {
                uyar("Silinecek Kaydı Seçiniz");
                return false;
            }
            if (MessageBox.Show("Seçili Kayıt Silinecek \nDevam Etmek İstiyormusunuz?", "...:::Uyarı:::...", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
            {
                return false;
            }
            // Passing an empty insert text makes calistir treat q as a delete; the parameter value
            // is the named column of the current row.
            calistir(q, "", new SqlParameter(parametre, dgv.CurrentRow.Cells[kolon].Value));
            return true;
        }

        // Tıklanan satırın kolonları (virgülle ayrılmış) sırayla kutulara yazılır.
        internal static void kutulara(DataGridView dgv, int satir, string kolonlar, params Control[] kutular)
        {
            // A header click reports row index -1, which is skipped; kutular must hold at least as
            // many controls as there are names in kolonlar.
            if (satir >= 0)
            {
                string[] k = kolonlar.Split(',');
                for (int i = 0; i < k.Length; i++)
                {
                    // Name i goes to control i, so "KOD,ADI" with two boxes fills the first box
                    // from KOD and the second from ADI; ToString gives numbers and dates their
                    // default text form.
                    kutular[i].Text = dgv.Rows[satir].Cells[k[i]].Value.ToString();
                }
            }
        }
    }
}
