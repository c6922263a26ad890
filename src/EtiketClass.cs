/*
 * Holds one label row as a flat set of string properties that a label design binds to by name,
 * plus a Lists collection of rows handed to the design. Every value is text, and no conversion
 * happens in this type, so numbers, prices and dates must already be formatted when they are
 * assigned.
 */
using System.Collections.Generic;

namespace Norvelia
{
    /// <summary>
    /// Etiket tasarımına bağlanan tek etiket satırı; Lists tasarıma verilen satırlardır.
    /// </summary>
    public class EtiketClass
    {
        public string Barkod1 { get; set; }
        public string Barkod2 { get; set; }
        public string Barkod3 { get; set; }
        public string Barkod4 { get; set; }
        public string Barkod5 { get; set; }
        /// <summary>
        /// Dates and prices are strings like every other field, so the caller decides their format
        /// before filling the row.
        /// </summary>
        public string BasimTarihi { get; set; }
        public string BirimFiyat { get; set; }
        public string BirimKodu { get; set; }
        public string Boyut { get; set; }
        public string DovizKodu { get; set; }
        public string EECKodu { get; set; }
        public string FirmaAdi { get; set; }
        public string Fiyat { get; set; }
        public string FiyatDegisiklikTarihi { get; set; }
        public string Gorunum { get; set; }
        public string IcAmbalajAdedi { get; set; }
        public string Icindekiler { get; set; }
        public string LotNo { get; set; }
        public string Mensei { get; set; }
        public string Miktar { get; set; }
        public string PartiKodu { get; set; }
        public string PartiLotBarkodu { get; set; }
        public string QRCodeData { get; set; }
        public string SeriNumarasi { get; set; }
        public string SeriNumarasiBarkodu { get; set; }
        public string SonKullanmaTarihi { get; set; }
        public string StokAdi1 { get; set; }
        public string StokAdi2 { get; set; }
        public string StokKodu { get; set; }
        public string UrunAciklamasi { get; set; }
        public string YerliUretim { get; set; }

        /// <summary>
        /// Lists is get-only and created with the object, so callers add rows to it rather than
        /// replacing it; each item is itself an EtiketClass whose own Lists stays empty unless
        /// filled.
        /// </summary>
        public List<EtiketClass> Lists { get; } = new List<EtiketClass>();
    }
}
