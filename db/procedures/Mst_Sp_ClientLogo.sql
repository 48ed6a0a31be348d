CREATE OR REPLACE FUNCTION "Mst_Sp_ClientLogo"(
    action text,
    activestatus int DEFAULT 0,
    clientdescriptions text DEFAULT '',
    clientlogoid int DEFAULT 0,
    clientlogoimages text DEFAULT '',
    clientlogoname text DEFAULT '',
    clientlogonameurl text DEFAULT '',
    displayonhome int DEFAULT 0,
    displayorder int DEFAULT 0,
    updatedby text DEFAULT ''
) RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
    c refcursor := 'c';
    n int;
BEGIN
    IF action = 'SelectAllClientLogo' THEN
        -- every logo; the UpdatedBy the grid sends filters nothing
        OPEN c FOR SELECT * FROM "ClientLogo" ORDER BY "DisplayOrder", "ClientLogoID";
        RETURN NEXT c;
    ELSIF action = 'SelectAllClientLogoForDD' THEN
        OPEN c FOR SELECT "ClientLogoID", "ClientLogoName" FROM "ClientLogo" ORDER BY "ClientLogoName";
        RETURN NEXT c;
    ELSIF action = 'SelectClientLogoByID' THEN
        OPEN c FOR SELECT * FROM "ClientLogo" WHERE "ClientLogoID" = clientlogoid;
        RETURN NEXT c;
    ELSIF action = 'SaveNewClientLogo' THEN
        INSERT INTO "ClientLogo" ("ClientLogoName", "ClientLogoNameURL", "ClientLogoImages", "ClientDescriptions",
            "DisplayOrder", "ActiveStatus", "DisplayOnHome")
        VALUES (clientlogoname, clientlogonameurl, clientlogoimages, clientdescriptions,
            displayorder, activestatus, displayonhome) RETURNING "ClientLogoID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateClientLogoByID' THEN
        UPDATE "ClientLogo" SET "ClientLogoName" = clientlogoname, "ClientLogoNameURL" = clientlogonameurl,
            "ClientLogoImages" = clientlogoimages, "ClientDescriptions" = clientdescriptions,
            "DisplayOrder" = displayorder, "ActiveStatus" = activestatus, "DisplayOnHome" = displayonhome
        WHERE "ClientLogoID" = clientlogoid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateClientLogoDisplayOrder' THEN
        UPDATE "ClientLogo" SET "DisplayOrder" = displayorder WHERE "ClientLogoID" = clientlogoid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'DeletClientLogoByID' THEN
        DELETE FROM "ClientLogo" WHERE "ClientLogoID" = clientlogoid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectMaxDisplayOrder' THEN
        OPEN c FOR SELECT COALESCE(MAX("DisplayOrder"), 0) FROM "ClientLogo";
        RETURN NEXT c;
    ELSIF action = 'SelectTop25ActiveClientLogoByDisplayOnHome' THEN
        OPEN c FOR SELECT * FROM "ClientLogo" WHERE "ActiveStatus" = 1 AND "DisplayOnHome" = 1
            ORDER BY "DisplayOrder", "ClientLogoID" LIMIT 25;
        RETURN NEXT c;
    ELSIF action = 'SelectAllActiveClientLogo' THEN
        OPEN c FOR SELECT * FROM "ClientLogo" WHERE "ActiveStatus" = 1 ORDER BY "DisplayOrder", "ClientLogoID";
        RETURN NEXT c;
    END IF;
END
$$;
