
/*
 * Transfers dispatch notes from the staging tables ZZZ_TABLOIRSALIYEUST (headers) and
 * ZZZ_TABLOIRSALIYE (lines), one FATIRS_NO/FISNO at a time, and checks their lot numbers.
 * NetsisIRSALIYEMASTERAktar picks notes whose header and lines are both unsent and, for each,
 * calls NetsisIRSALIYEAktar and then marks the header. NetsisIRSALIYEAktar runs the per-note
 * transfer and, after a pause, the lot-number check. NetsisIRSALIYEAktarilaniKontrolEt runs that
 * lot check again on lines already flagged as sent. Each method builds its own DbConnection and
 * calls Baglan before querying.
 */
namespace Norvelia
{
    public partial class Norvelia
    {
        /// <summary>
        /// Processes every note whose header and lines of girisCikisTipi are both still unsent
        /// (AKTARILDI=0), in ascending FATIRS_NO order. Any exception ends the whole run silently; notes already sent
        /// stay sent.
        /// </summary>
        public void NetsisIRSALIYEMASTERAktar(string girisCikisTipi, int STHAR_FTIRSIP)
        {
            DbConnection baglan = new DbConnection();
            try
            {
                baglan.Baglan();
                string strSorgu = @"SELECT DISTINCT M.FATIRS_NO FROM ZZZ_TABLOIRSALIYEUST M,ZZZ_TABLOIRSALIYE D WHERE M.FATIRS_NO=D.FISNO AND M.TIPI=D.TIPI AND M.AKTARILDI=0 AND D.AKTARILDI=0 AND D.GIRISCIKISTIPI=@GIRISCIKISTIPI ORDER BY FATIRS_NO ASC";
                System.Data.SqlClient.SqlCommand sorgu = new System.Data.SqlClient.SqlCommand(strSorgu, baglan.conn);
                // A null type is sent as an empty string, so it then matches only lines whose
                // GIRISCIKISTIPI is ''.
                sorgu.Parameters.AddWithValue("@GIRISCIKISTIPI", girisCikisTipi ?? string.Empty);
                System.Data.SqlClient.SqlDataReader oku = sorgu.ExecuteReader();

                while (oku.Read())
                {
                    // Waits one second before each note, so a run over N notes takes at least N
                    // seconds.
                    System.Threading.Thread.Sleep(1000);
                    NetsisIRSALIYEAktar(oku["FATIRS_NO"].ToString(), girisCikisTipi, STHAR_FTIRSIP);
                    // The header is marked even when NetsisIRSALIYEAktar caught an exception,
                    // because that method swallows every exception and returns normally.
                    NetsisaktarildiIRSALIYEUSTYap(oku["FATIRS_NO"].ToString());
                }
                oku.Close();
                baglan.Kapat();
            }

            catch
            {
                baglan.Kapat();

            }

        }
        /// <summary>
        /// Runs the transfer and then the lot check for one note, but only if the note still has
        /// unsent lines of the given type.
        /// </summary>
        public void NetsisIRSALIYEAktar(string FISNO, string girisCikisTipi, int STHAR_FTIRSIP)
        {

            DbConnection baglan = new DbConnection();
            try
            {
                baglan.Baglan();
                // FISNO is fixed by the parameter and DISTINCT collapses the lines, so the query
                // returns at most one row and the loop runs at most once.
                string strSorgu = @"SELECT DISTINCT FISNO FROM ZZZ_TABLOIRSALIYE WHERE AKTARILDI=0 AND GIRISCIKISTIPI=@GIRISCIKISTIPI AND FISNO=@FISNO ORDER BY FISNO ASC";
                System.Data.SqlClient.SqlCommand sorgu = new System.Data.SqlClient.SqlCommand(strSorgu, baglan.conn);
                sorgu.Parameters.AddWithValue("@GIRISCIKISTIPI", girisCikisTipi ?? string.Empty);
                sorgu.Parameters.AddWithValue("@FISNO", FISNO ?? string.Empty);
                System.Data.SqlClient.SqlDataReader oku = sorgu.ExecuteReader();

                while (oku.Read())
                {
                    System.Threading.Thread.Sleep(100);
                    NetsisIRSALIYEAktarFisno(oku["FISNO"].ToString(), girisCikisTipi, STHAR_FTIRSIP);

                    // Waits five seconds between the transfer and the lot check of the same note.
                    System.Threading.Thread.Sleep(5000);
                    NetsisIRSALIYEAktarFisnoKontrolEtPartiNolar(oku["FISNO"].ToString(), girisCikisTipi, STHAR_FTIRSIP);


                }
                oku.Close();
                baglan.Kapat();
            }

            catch
            {
                baglan.Kapat();

            }

        }

        public void NetsisIRSALIYEAktarilaniKontrolEt(string girisCikisTipi, int STHAR_FTIRSIP)
        {

            DbConnection baglan = new DbConnection();
            try
            {
                baglan.Baglan();
                // Selects sent but unchecked lines of the given type from the last 30 days,
                // restricted to stock codes whose TBLSTSABIT.CIKIS_SERI is 'E' and that have an
                // unchecked, non-empty PARTINO in ZZZ_PARTINOLAR. GETDATE()-30 subtracts days, so
                // a note dated 35 days ago is skipped.
                string strSorgu =
                "SELECT DISTINCT TI.FISNO FROM ZZZ_TABLOIRSALIYE TI,ZZZ_PARTINOLAR PN " +
                "WHERE PN.FISNO=TI.FISNO AND PN.STOKKODU=TI.STOK_KODU AND PN.PARTINO<>'' AND TI.AKTARILDI=1 AND TI.KONTROLEDILDI=0 AND TI.GIRISCIKISTIPI=@GIRISCIKISTIPI " +
                "AND (select count(*)  FROM ZZZ_PARTINOLAR PL WHERE PL.FISNO=TI.FISNO AND PL.STOKKODU=TI.STOK_KODU AND PL.KONTROLEDILDI=0 AND PL.PARTINO<>'')>0 " +
                "AND TI.TARIH>GETDATE()-30 AND (select S.CIKIS_SERI from TBLSTSABIT S where S.STOK_KODU=TI.STOK_KODU)='E' " +
                "AND (SELECT TOP 1 PL.PARTINO FROM ZZZ_PARTINOLAR PL WHERE PL.FISNO=TI.FISNO AND PL.STOKKODU=TI.STOK_KODU AND PL.KONTROLEDILDI=0)<>'' ORDER BY TI.FISNO ASC";

                System.Data.SqlClient.SqlCommand sorgu = new System.Data.SqlClient.SqlCommand(strSorgu, baglan.conn);
                sorgu.Parameters.AddWithValue("@GIRISCIKISTIPI", girisCikisTipi ?? string.Empty);
                System.Data.SqlClient.SqlDataReader oku = sorgu.ExecuteReader();

                while (oku.Read())
                {

                    NetsisIRSALIYEAktarFisnoKontrolEtPartiNolar(oku["FISNO"].ToString(), girisCikisTipi, STHAR_FTIRSIP);


                }
                oku.Close();
                baglan.Kapat();
            }
            catch (System.Data.SqlClient.SqlException)
            {
                baglan.Kapat();

            }

        }
        /// <summary>
        /// Transfers one staging line, chosen by its ZZZ_TABLOIRSALIYE_ID, without any query of its
        /// own.
        /// </summary>
        public void NetsisIRSALIYEAktarilaniKontrolEtZZZ_SATIRID(string FISNO, string girisCikisTipi, int STHAR_FTIRSIP, string ZZZ_TABLOIRSALIYE_ID)
        {
            NetsisIRSALIYEAktarFisnoById(FISNO, girisCikisTipi, STHAR_FTIRSIP, ZZZ_TABLOIRSALIYE_ID);
        }
        /// <summary>
        /// Returns how many TBLSTHAR rows match the note number, the STHAR_FTIRSIP value and the
        /// in/out code. It returns 0 both when nothing matches and when any exception occurs.
        /// </summary>
        public int NetsisIRSALIYEKalemMiktari(string FISNO, string CARI_KODU, string girisCikisTipi, int STHAR_FTIRSIP)
        {

            DbConnection baglan = new DbConnection();
            try
            {
                baglan.Baglan();
                string strSorgu = @"SELECT COUNT(*) AS SAYI FROM TBLSTHAR WHERE FISNO=@FISNO AND STHAR_FTIRSIP=@STHAR_FTIRSIP AND STHAR_GCKOD=@STHAR_GCKOD";
                System.Data.SqlClient.SqlCommand sorgu = new System.Data.SqlClient.SqlCommand(strSorgu, baglan.conn);
                sorgu.Parameters.AddWithValue("@FISNO", FISNO ?? string.Empty);
                // The integer is passed as text, so STHAR_FTIRSIP 2 is sent as "2" and SQL Server
                // converts it for the comparison.
                sorgu.Parameters.AddWithValue("@STHAR_FTIRSIP", STHAR_FTIRSIP.ToString());
                sorgu.Parameters.AddWithValue("@STHAR_GCKOD", girisCikisTipi ?? string.Empty);
                System.Data.SqlClient.SqlDataReader oku = sorgu.ExecuteReader();
                int AKTARILAN;
                AKTARILAN=0;
                if (oku.Read())
                {
                     // COUNT(*) always yields one row, so this branch runs whenever the query
                     // succeeds.
                     AKTARILAN = int.Parse( oku["SAYI"].ToString());



                }
                oku.Close();
                baglan.Kapat();
                return AKTARILAN;
            }

            catch
            {
                baglan.Kapat();
                return 0;
            }

        }
    }
}
