CREATE FUNCTION dbo.AldaraAlisToplami(@Miktar FLOAT, @StokKodu NVARCHAR(25), @VergiDahil BIT, @BitisTarihi DATETIME)
RETURNS FLOAT
AS
BEGIN
    -- Son alınan @Miktar adedin toplam alış tutarı: alış evrakları yeniden eskiye toplanır,
    -- @Miktar dolduğu evrakın yalnız gereken kısmı alınır.
    RETURN
    (
        SELECT SUM(CASE WHEN A.Kumulatif <= @Miktar THEN A.Tutar
                        ELSE (@Miktar - (A.Kumulatif - A.Miktar)) * A.Tutar / A.Miktar END)
        FROM
        (
            SELECT E.Miktar, E.Tutar,
                   SUM(E.Miktar) OVER (ORDER BY E.Tarih DESC, E.EvrakNo DESC ROWS BETWEEN UNBOUNDED PRECEDING AND CURRENT ROW) Kumulatif
            FROM
            (
                SELECT SH_ALIS.sth_tarih Tarih,
                       CAST(#KRITER_RECNO# AS #KAYIT_NO_VERI_TIPI#) EvrakNo,
                       SUM(SH_ALIS.sth_miktar) Miktar,
                       SUM(SH_ALIS.sth_tutar-SH_ALIS.sth_iskonto1-SH_ALIS.sth_iskonto2-SH_ALIS.sth_iskonto3-SH_ALIS.sth_iskonto4-SH_ALIS.sth_iskonto5-SH_ALIS.sth_iskonto6+(CASE WHEN @VergiDahil=1 THEN SH_ALIS.sth_vergi ELSE 0 END)) Tutar
                FROM STOK_HAREKETLERI SH_ALIS
                WHERE SH_ALIS.sth_stok_kod=@StokKodu AND SH_ALIS.sth_tarih<=@BitisTarihi AND SH_ALIS.sth_tip=0 AND SH_ALIS.sth_normal_iade=0 AND SH_ALIS.sth_miktar>0 AND
                      (SH_ALIS.sth_evraktip IN (3,12,13) AND SH_ALIS.sth_cins IN (0,1,10,11,13,16))
                GROUP BY SH_ALIS.sth_tarih, #KRITER_DBCNO# #KRITER_RECNO#
            ) AS E
        ) AS A
        WHERE A.Kumulatif - A.Miktar < @Miktar
    )
END
