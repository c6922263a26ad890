/*
 * Holds T-SQL CREATE TABLE scripts for six SQL Server tables as public string fields, ready to be
 * used as command text. Every script targets the dbo schema and the PRIMARY filegroup and gives
 * its table an identity ID column. None has an IF NOT EXISTS guard, so running one where its table
 * already exists makes SQL Server raise an error.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using Norvelia;


namespace Norvelia
{
    public class GuncellemeV2
    {
        /// <summary>
        /// The clustered primary key is SIRKETKODU rather than the identity ID, so the table holds
        /// one row per SIRKETKODU and a second insert with the same value fails.
        /// </summary>
        public string PARAMETRELER = "CREATE TABLE [dbo].[MBTPARAMETRELER]([ID] [int] IDENTITY(1,1) NOT NULL,\r\n                                            [SIRKETKODU] [nvarchar](50) NOT NULL,\r\n                                            [TARIH] [smalldatetime]NOT NULL,\r\n                                            [LISANSNO] [nvarchar](50) NOT NULL,   \r\n                                            [UNVAN] [nvarchar](255) NULL, \r\n                                            [ETIKETUNVAN] [nvarchar](255) NULL,       \r\n                                            [DINAMIKDEPO] [int] NOT NULL,                                                                                  \r\n\t                                        [AKTIF] [int] NOT NULL,\r\nCONSTRAINT [PK_MBTPARAMETRELER] PRIMARY KEY CLUSTERED \r\n(\r\n\t[SIRKETKODU] ASC\r\n)\r\n) ON [PRIMARY]";
        /// <summary>
        /// Keyed on TERMINALNO, an nvarchar(10), so terminal numbers are unique; LISANSNO here
        /// allows 255 characters, wider than the 50 used in MBTPARAMETRELER.
        /// </summary>
        public string TERMINALLER = "CREATE TABLE [dbo].[MBTTERMINALLER]([ID] [int] IDENTITY(1,1) NOT NULL,\r\n                                            [TERMINALNO] [nvarchar](10) NOT NULL,\r\n                                            [LISANSNO] [nvarchar](255) NOT NULL,      \r\n                                            [DEPONO] [int] NOT NULL,                                                                                  \r\n\t                                        [AKTIF] [int] NOT NULL,\r\nCONSTRAINT [PK_MBTTERMINALLER] PRIMARY KEY CLUSTERED \r\n(\r\n\t[TERMINALNO] ASC\r\n)\r\n) ON [PRIMARY]";
        /// <summary>
        /// Keyed on the identity ID, so repeated messages between the same pair are all kept; ALICI
        /// and GONDEREN share the nvarchar(10) width of TERMINALNO, and OKUNMAZAMANI stays NULL
        /// until a value is written.
        /// </summary>
        public string MESAJLASMA = "CREATE TABLE [dbo].[MBTMESAJLASMA]([ID] [int] IDENTITY(1,1) NOT NULL,\r\n                                            [ALICI] [nvarchar](10) NOT NULL,\r\n                                            [GONDEREN] [nvarchar](10) NOT NULL,      \r\n                                            [MESAJ] [nvarchar](500) NOT NULL,                                                                                  \r\n\t                                        [ZAMAN] [smalldatetime] NOT NULL,                                           \r\n                                            [OKUNMAZAMANI] [smalldatetime] NULL,\r\nCONSTRAINT [PK_MBTMESAJLASMA] PRIMARY KEY CLUSTERED \r\n(\r\n\t[ID] ASC\r\n)\r\n) ON [PRIMARY]";
        /// <summary>
        /// The primary key is KULLANICIADI alone, so a user name can exist only once in the whole
        /// table, not once per TERMINALNO or DEPONO.
        /// </summary>
        public string KULLANICILAR = "CREATE TABLE [dbo].[MBTKULLANICILAR]([ID] [int] IDENTITY(1,1) NOT NULL,\r\n                                            [TERMINALNO] [nvarchar](10) NOT NULL,\r\n                                            [KULLANICIADI] [nvarchar](25) NOT NULL,\r\n                                            [SIFRE] [nvarchar](50) NOT NULL,\r\n                                            [DEPONO] [int] NOT NULL,\r\n                                            [REYONKODU] [nvarchar](25) NULL,\r\n\t                                        [AKTIF] [int] NOT NULL,\r\nCONSTRAINT [PK_MBTKULLANICILAR] PRIMARY KEY CLUSTERED \r\n(\r\n\t[KULLANICIADI] ASC\r\n)\r\n) ON [PRIMARY]";
        /// <summary>
        /// TABLOADI, RAPORKODU and SORGUCUMLESI carry column defaults, so inserts that omit them
        /// store the default instead of NULL; SORGUCUMLESI is nvarchar(max), so it has no fixed
        /// character length.
        /// </summary>
        public string EVRAKSABLONLAR = "CREATE TABLE [dbo].[MBTEVRAKSABLONLAR](\r\n\t[ID] [int] IDENTITY(1,1) NOT NULL,\r\n\t[EVRAKTIPI] [nvarchar](50) NULL,\r\n\t[DOSYAYOLU] [nvarchar](500) NULL,\r\n\t[DOSYAADI] [nvarchar](50) NULL,\r\n\t[TABLOADI] [nvarchar](50) NULL DEFAULT (''),\r\n\t[RAPORKODU] [nvarchar](2555) NULL DEFAULT (''),\r\n\t[SORGUCUMLESI] [nvarchar](max) NULL DEFAULT (''),\r\n    [DEPONO] [int] NULL,\r\n CONSTRAINT [PK_MBTEVRAKSABLONLAR] PRIMARY KEY CLUSTERED \r\n(\r\n\t[ID] ASC\r\n)\r\n) ON [PRIMARY]";
        /// <summary>
        /// Keyed on the identity ID, so one terminal may have several printer rows; TERMINALNO is
        /// int here while MBTTERMINALLER stores it as nvarchar(10), so comparisons between them
        /// rely on type conversion.
        /// </summary>
        public string YAZICITANIMLARI = "CREATE TABLE [dbo].[MBTYAZICITANIMLARI]([ID] [int] IDENTITY(1,1) NOT NULL,    \r\n                                            [TERMINALNO] [int] NOT NULL,                                         \r\n                                            [YAZICI] [nvarchar](255) NOT NULL,    \r\n                                            [TIPI] [nvarchar](25) NOT NULL,      \r\n                                            [DEPONO] [int] NOT NULL,                                                                                  \r\n\t                                        [AKTIF] [int] NOT NULL,\r\nCONSTRAINT [PK_MBTYAZICITANIMLARI] PRIMARY KEY CLUSTERED \r\n(\r\n\t[ID] ASC\r\n)\r\n) ON [PRIMARY]";
        
    }
}
