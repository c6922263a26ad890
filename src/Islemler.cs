namespace NorveliaServer
{
    public static class Islemler
    {
    }

    public static class clsGuncelle
    {
    }
}
