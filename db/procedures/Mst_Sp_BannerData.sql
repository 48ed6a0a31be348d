CREATE OR REPLACE FUNCTION "Mst_Sp_BannerData"(
    action text,
    activestatus int DEFAULT 0,
    bannerid int DEFAULT 0,
    bannerimage text DEFAULT '',
    bannerimage1 text DEFAULT '',
    bannerlink text DEFAULT '',
    bannersmalldecription text DEFAULT '',
    bannertitle text DEFAULT '',
    bannertype text DEFAULT '',
    displayorder int DEFAULT 0,
    updatedby text DEFAULT ''
) RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
    c refcursor := 'c';
    n int;
BEGIN
    IF action = 'SelectAllBannerDataForAdmin' THEN
        OPEN c FOR SELECT * FROM "BannerData" WHERE "BannerType" = bannertype ORDER BY "DisplayOrder", "BannerID";
        RETURN NEXT c;
    ELSIF action = 'SelectBannerDataByBannerID' THEN
        OPEN c FOR SELECT * FROM "BannerData" WHERE "BannerID" = bannerid;
        RETURN NEXT c;
    ELSIF action = 'SaveNewBanner' THEN
        INSERT INTO "BannerData" ("BannerTitle", "BannerImage", "BannerSmallDecription", "BannerLink", "DisplayOrder",
            "ActiveStatus", "BannerImage1", "BannerType", "UpdatedBy")
        VALUES (bannertitle, bannerimage, bannersmalldecription, bannerlink, displayorder,
            activestatus, bannerimage1, bannertype, updatedby) RETURNING "BannerID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateBannerByBannerID' THEN
        UPDATE "BannerData" SET "BannerTitle" = bannertitle, "BannerImage" = bannerimage,
            "BannerSmallDecription" = bannersmalldecription, "BannerLink" = bannerlink, "DisplayOrder" = displayorder,
            "ActiveStatus" = activestatus, "BannerImage1" = bannerimage1, "BannerType" = bannertype, "UpdatedBy" = updatedby
        WHERE "BannerID" = bannerid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateBannerDisplayOrder' THEN
        UPDATE "BannerData" SET "DisplayOrder" = displayorder WHERE "BannerID" = bannerid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'DeletBannerDataByBannerID' THEN
        DELETE FROM "BannerData" WHERE "BannerID" = bannerid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectAllActiveBannerForFrontEnd' THEN
        OPEN c FOR SELECT * FROM "BannerData" WHERE "ActiveStatus" = 1 ORDER BY "DisplayOrder", "BannerID";
        RETURN NEXT c;
    ELSIF action = 'SelectRightAddsBannerActiveBannerByBannerID' THEN
        OPEN c FOR SELECT * FROM "BannerData" WHERE "BannerID" = bannerid AND "ActiveStatus" = 1;
        RETURN NEXT c;
    END IF;
END
$$;
