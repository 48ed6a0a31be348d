CREATE OR REPLACE FUNCTION "Mst_Sp_WorkshopCategory"(
    action text,
    activestatus int DEFAULT 0,
    workshopcategoryid int DEFAULT 0,
    workshopcategoryname text DEFAULT '',
    workshopcategorynameurl text DEFAULT '',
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
    IF action = 'SelectAllWorkshopCategory' THEN
        OPEN c FOR SELECT * FROM "WorkshopCategory"
            WHERE workshopcategoryname = '' OR strpos(lower("WorkshopCategoryName"), lower(workshopcategoryname)) > 0
            ORDER BY "DisplayOrder", "WorkshopCategoryID";
        RETURN NEXT c;
    ELSIF action = 'SelectAllWorkshopCategoryForDD' THEN
        OPEN c FOR SELECT "WorkshopCategoryID", "WorkshopCategoryName" FROM "WorkshopCategory" ORDER BY "WorkshopCategoryName";
        RETURN NEXT c;
    ELSIF action = 'SelectWorkshopCategoryByID' THEN
        OPEN c FOR SELECT * FROM "WorkshopCategory" WHERE "WorkshopCategoryID" = workshopcategoryid;
        RETURN NEXT c;
    ELSIF action = 'SaveNewWorkshopCategory' THEN
        INSERT INTO "WorkshopCategory" ("WorkshopCategoryName", "DisplayOrder", "ActiveStatus", "WorkshopCategoryNameURL",
            "MetaTitle", "MetaKeywords", "MetaDescriptions", "MetaSchema", "UpdatedBy")
        VALUES (workshopcategoryname, displayorder, activestatus, workshopcategorynameurl,
            metatitle, metakeywords, metadescriptions, metaschema, updatedby)
        RETURNING "WorkshopCategoryID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateWorkshopCategoryByID' THEN
        UPDATE "WorkshopCategory" SET "WorkshopCategoryName" = workshopcategoryname,
            "WorkshopCategoryNameURL" = workshopcategorynameurl, "DisplayOrder" = displayorder, "ActiveStatus" = activestatus,
            "UpdatedBy" = updatedby, "UpdatedOn" = updatedon, "MetaTitle" = metatitle, "MetaKeywords" = metakeywords,
            "MetaDescriptions" = metadescriptions, "MetaSchema" = metaschema
        WHERE "WorkshopCategoryID" = workshopcategoryid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateWorkshopCategoryDisplayOrder' THEN
        UPDATE "WorkshopCategory" SET "DisplayOrder" = displayorder WHERE "WorkshopCategoryID" = workshopcategoryid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'DeletWorkshopCategoryByID' THEN
        DELETE FROM "WorkshopCategory" WHERE "WorkshopCategoryID" = workshopcategoryid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateStatusInBulkByAdmin' THEN
        UPDATE "WorkshopCategory" SET "ActiveStatus" = CASE WHEN "ActiveStatus" = 1 THEN 0 ELSE 1 END, "UpdatedBy" = updatedby
        WHERE "WorkshopCategoryID" = ANY (string_to_array(workshopcategoryname, ',')::int[]);
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectMaxDisplayOrder' THEN
        OPEN c FOR SELECT COALESCE(MAX("DisplayOrder"), 0) FROM "WorkshopCategory";
        RETURN NEXT c;
    ELSIF action = 'SelectAllAllWorkshopCategoryForDD' THEN
        -- the rows whose ActiveStatus is the one sent
        OPEN c FOR SELECT "WorkshopCategoryID", "WorkshopCategoryName" FROM "WorkshopCategory" WHERE "ActiveStatus" = activestatus
            ORDER BY "WorkshopCategoryName";
        RETURN NEXT c;
    END IF;
END
$$;
