CREATE FUNCTION dbo.AldaraSonGirisMaliyeti(@StokKodu NVARCHAR(25), @Tarih DATETIME)
RETURNS FLOAT
AS
BEGIN
    -- Genel: @Tarih'e kadarki son giriş hareketinin birim maliyeti (vergisiz, iskontolar düşülmüş);
    -- stokun girişi yoksa o tarihte geçerli son satınalma şartının brüt fiyatı.
    RETURN ISNULL
    (
        (
            SELECT TOP 1 (SH_GIRIS.sth_tutar-SH_GIRIS.sth_iskonto1-SH_GIRIS.sth_iskonto2-SH_GIRIS.sth_iskonto3-SH_GIRIS.sth_iskonto4-SH_GIRIS.sth_iskonto5-SH_GIRIS.sth_iskonto6)/SH_GIRIS.sth_miktar
            FROM STOK_HAREKETLERI SH_GIRIS
            WHERE SH_GIRIS.sth_stok_kod=@StokKodu AND SH_GIRIS.sth_tarih<=@Tarih AND SH_GIRIS.sth_tip=0 AND SH_GIRIS.sth_normal_iade=0 AND SH_GIRIS.sth_miktar>0 AND
                  SH_GIRIS.sth_cins IN (0,1,10,11,13,16) AND SH_GIRIS.sth_evraktip IN (3,12,13)
            ORDER BY SH_GIRIS.sth_tarih DESC, SH_GIRIS.sth_RECno DESC
        ),
        (
            SELECT TOP 1 SAS.sas_brut_fiyat
            FROM SATINALMA_SARTLARI SAS
            WHERE SAS.sas_stok_kod=@StokKodu AND (SAS.sas_bitis_tarih<=@Tarih OR SAS.sas_basla_tarih<=@Tarih)
            ORDER BY (CASE WHEN SAS.sas_bitis_tarih>SAS.sas_basla_tarih THEN SAS.sas_bitis_tarih ELSE SAS.sas_basla_tarih END) DESC
        )
    )
END
