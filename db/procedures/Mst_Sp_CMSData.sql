CREATE OR REPLACE FUNCTION "Mst_Sp_CMSData"(
    action text,
    activestatus int DEFAULT 0,
    banner1heading text DEFAULT '',
    banner1punchline text DEFAULT '',
    banner2heading text DEFAULT '',
    banner2punchline text DEFAULT '',
    cmsid int DEFAULT 0,
    cmstitle text DEFAULT '',
    cmstitleurl text DEFAULT '',
    descriptions text DEFAULT '',
    displayorder int DEFAULT 0,
    displyaonhome int DEFAULT 0,
    largeimg text DEFAULT '',
    metadescriptions text DEFAULT '',
    metakeywords text DEFAULT '',
    metaschema text DEFAULT '',
    metatitle text DEFAULT '',
    smalldescription text DEFAULT '',
    smallimg text DEFAULT '',
    updatedby text DEFAULT '',
    updatedon timestamp DEFAULT now()
) RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
    c refcursor := 'c';
    n int;
BEGIN
    IF action = 'SelectAllCMSByCMSCMSIDorNot' THEN
        -- every page; the UpdatedBy the grid sends filters nothing
        OPEN c FOR SELECT * FROM "CMSData" ORDER BY "DisplayOrder", "CMSID";
        RETURN NEXT c;
    ELSIF action = 'SelectAllCMSForDD' THEN
        OPEN c FOR SELECT "CMSID", "CMSTitle" FROM "CMSData" ORDER BY "CMSTitle";
        RETURN NEXT c;
    ELSIF action = 'SelectCMSDataByCMSID' THEN
        OPEN c FOR SELECT * FROM "CMSData" WHERE "CMSID" = cmsid;
        RETURN NEXT c;
    ELSIF action = 'SaveNewCMSData' THEN
        INSERT INTO "CMSData" ("CMSTitle", "CMSTitleURL", "SmallImg", "LargeImg", "SmallDescription", "Descriptions",
            "ActiveStatus", "DisplayOrder", "DisplyaOnHome", "MetaTitle", "MetaKeywords", "MetaDescriptions", "MetaSchema",
            "Banner1Heading", "Banner1Punchline", "Banner2Heading", "Banner2Punchline", "UpdatedBy", "UpdatedOn")
        VALUES (cmstitle, cmstitleurl, smallimg, largeimg, smalldescription, descriptions,
            activestatus, displayorder, displyaonhome, metatitle, metakeywords, metadescriptions, metaschema,
            banner1heading, banner1punchline, banner2heading, banner2punchline, updatedby, updatedon)
        RETURNING "CMSID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateCMSDataByCMSID' THEN
        UPDATE "CMSData" SET "CMSTitle" = cmstitle, "CMSTitleURL" = cmstitleurl, "SmallImg" = smallimg,
            "LargeImg" = largeimg, "SmallDescription" = smalldescription, "Descriptions" = descriptions,
            "ActiveStatus" = activestatus, "DisplayOrder" = displayorder, "DisplyaOnHome" = displyaonhome,
            "MetaTitle" = metatitle, "MetaKeywords" = metakeywords, "MetaDescriptions" = metadescriptions,
            "MetaSchema" = metaschema, "Banner1Heading" = banner1heading, "Banner1Punchline" = banner1punchline,
            "Banner2Heading" = banner2heading, "Banner2Punchline" = banner2punchline,
            "UpdatedBy" = updatedby, "UpdatedOn" = updatedon
        WHERE "CMSID" = cmsid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateCMSDisplayOrder' THEN
        UPDATE "CMSData" SET "DisplayOrder" = displayorder WHERE "CMSID" = cmsid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'DeleteCMSByCMSID' THEN
        DELETE FROM "CMSData" WHERE "CMSID" = cmsid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectMaxDisplayOrder' THEN
        OPEN c FOR SELECT COALESCE(MAX("DisplayOrder"), 0) FROM "CMSData";
        RETURN NEXT c;
    END IF;
END
$$;
