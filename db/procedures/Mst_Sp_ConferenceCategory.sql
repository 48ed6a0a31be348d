CREATE OR REPLACE FUNCTION "Mst_Sp_ConferenceCategory"(
    action text,
    activestatus int DEFAULT 0,
    conferencecategoryid int DEFAULT 0,
    conferencecategoryname text DEFAULT '',
    conferencecategorynameurl text DEFAULT '',
    displayorder int DEFAULT 0,
    metadescriptions text DEFAULT '',
    metakeywords text DEFAULT '',
    metaschema text DEFAULT '',
    metatitle text DEFAULT '',
    updatedby text DEFAULT '',
    updatedon timestamp DEFAULT now()
) RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
    c refcursor := 'c';
    n int;
BEGIN
    IF action = 'SelectAllConferenceCategory' THEN
        OPEN c FOR SELECT * FROM "ConferenceCategory"
            WHERE conferencecategoryname = '' OR strpos(lower("ConferenceCategoryName"), lower(conferencecategoryname)) > 0
            ORDER BY "DisplayOrder", "ConferenceCategoryID";
        RETURN NEXT c;
    ELSIF action = 'SelectAllConferenceCategoryForDD' THEN
        OPEN c FOR SELECT "ConferenceCategoryID", "ConferenceCategoryName" FROM "ConferenceCategory" ORDER BY "ConferenceCategoryName";
        RETURN NEXT c;
    ELSIF action = 'SelectConferenceCategoryByID' THEN
        OPEN c FOR SELECT * FROM "ConferenceCategory" WHERE "ConferenceCategoryID" = conferencecategoryid;
        RETURN NEXT c;
    ELSIF action = 'SaveNewConferenceCategory' THEN
        INSERT INTO "ConferenceCategory" ("ConferenceCategoryName", "DisplayOrder", "ActiveStatus", "ConferenceCategoryNameURL",
            "MetaTitle", "MetaKeywords", "MetaDescriptions", "MetaSchema", "UpdatedBy")
        VALUES (conferencecategoryname, displayorder, activestatus, conferencecategorynameurl,
            metatitle, metakeywords, metadescriptions, metaschema, updatedby)
        RETURNING "ConferenceCategoryID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateConferenceCategoryByID' THEN
        UPDATE "ConferenceCategory" SET "ConferenceCategoryName" = conferencecategoryname,
            "ConferenceCategoryNameURL" = conferencecategorynameurl, "DisplayOrder" = displayorder, "ActiveStatus" = activestatus,
            "UpdatedBy" = updatedby, "UpdatedOn" = updatedon, "MetaTitle" = metatitle, "MetaKeywords" = metakeywords,
            "MetaDescriptions" = metadescriptions, "MetaSchema" = metaschema
        WHERE "ConferenceCategoryID" = conferencecategoryid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateConferenceCategoryDisplayOrder' THEN
        UPDATE "ConferenceCategory" SET "DisplayOrder" = displayorder WHERE "ConferenceCategoryID" = conferencecategoryid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'DeletConferenceCategoryByID' THEN
        DELETE FROM "ConferenceCategory" WHERE "ConferenceCategoryID" = conferencecategoryid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateStatusInBulkByAdmin' THEN
        UPDATE "ConferenceCategory" SET "ActiveStatus" = CASE WHEN "ActiveStatus" = 1 THEN 0 ELSE 1 END, "UpdatedBy" = updatedby
        WHERE "ConferenceCategoryID" = ANY (string_to_array(conferencecategoryname, ',')::int[]);
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectMaxDisplayOrder' THEN
        OPEN c FOR SELECT COALESCE(MAX("DisplayOrder"), 0) FROM "ConferenceCategory";
        RETURN NEXT c;
    ELSIF action = 'SelectAllActiveConferenceCategoryForDD' THEN
        OPEN c FOR SELECT "ConferenceCategoryID", "ConferenceCategoryName" FROM "ConferenceCategory" WHERE "ActiveStatus" = 1
            ORDER BY "ConferenceCategoryName";
        RETURN NEXT c;
    END IF;
END
$$;
