CREATE OR REPLACE FUNCTION "Mst_Sp_BestSellingReportCategory"(
    action text,
    bestsellingreportcategoryid int DEFAULT 0,
    bestsellingreportcategoryname text DEFAULT '',
    bestsellingreportcategorynameurl text DEFAULT '',
    displayorder int DEFAULT 0,
    activestatus int DEFAULT 0,
    metatitle text DEFAULT '',
    metakeywords text DEFAULT '',
    metadescriptions text DEFAULT '',
    metaschema text DEFAULT '',
    updatedby text DEFAULT '',
    updatedon timestamp DEFAULT now()
) RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
    c refcursor := 'c';
    n int;
BEGIN
    IF action = 'SelectAllBestSellingReportCategory' THEN
        OPEN c FOR SELECT * FROM "BestSellingReportCategory"
        WHERE bestsellingreportcategoryname = '' OR "BestSellingReportCategoryName" ILIKE '%' || bestsellingreportcategoryname || '%'
        ORDER BY "DisplayOrder", "BestSellingReportCategoryID";
        RETURN NEXT c;
    ELSIF action = 'SelectAllBestSellingReportCategoryForDD' THEN
        OPEN c FOR SELECT "BestSellingReportCategoryID", "BestSellingReportCategoryName" FROM "BestSellingReportCategory"
        ORDER BY "DisplayOrder", "BestSellingReportCategoryID";
        RETURN NEXT c;
    ELSIF action = 'SelectBestSellingReportCategoryByID' THEN
        OPEN c FOR SELECT * FROM "BestSellingReportCategory" WHERE "BestSellingReportCategoryID" = bestsellingreportcategoryid;
        RETURN NEXT c;
    ELSIF action = 'SaveNewBestSellingReportCategory' THEN
        INSERT INTO "BestSellingReportCategory" ("BestSellingReportCategoryName", "BestSellingReportCategoryNameURL", "DisplayOrder",
            "ActiveStatus", "MetaTitle", "MetaKeywords", "MetaDescriptions", "MetaSchema", "UpdatedBy")
        VALUES (bestsellingreportcategoryname, bestsellingreportcategorynameurl, displayorder,
            activestatus, metatitle, metakeywords, metadescriptions, metaschema, updatedby)
        RETURNING "BestSellingReportCategoryID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateBestSellingReportCategoryByID' THEN
        UPDATE "BestSellingReportCategory" SET "BestSellingReportCategoryName" = bestsellingreportcategoryname,
            "BestSellingReportCategoryNameURL" = bestsellingreportcategorynameurl, "DisplayOrder" = displayorder,
            "ActiveStatus" = activestatus, "UpdatedBy" = updatedby, "UpdatedOn" = updatedon, "MetaTitle" = metatitle,
            "MetaKeywords" = metakeywords, "MetaDescriptions" = metadescriptions, "MetaSchema" = metaschema
        WHERE "BestSellingReportCategoryID" = bestsellingreportcategoryid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateBestSellingReportCategoryDisplayOrder' THEN
        UPDATE "BestSellingReportCategory" SET "DisplayOrder" = displayorder
        WHERE "BestSellingReportCategoryID" = bestsellingreportcategoryid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'DeletBestSellingReportCategoryByID' THEN
        DELETE FROM "BestSellingReportCategory" WHERE "BestSellingReportCategoryID" = bestsellingreportcategoryid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateStatusInBulkByAdmin' THEN
        -- the name parameter holds the comma-separated IDs whose ActiveStatus flips
        UPDATE "BestSellingReportCategory" SET "ActiveStatus" = CASE WHEN "ActiveStatus" = 1 THEN 0 ELSE 1 END, "UpdatedBy" = updatedby
        WHERE "BestSellingReportCategoryID" = ANY (string_to_array(bestsellingreportcategoryname, ',')::int[]);
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectMaxDisplayOrder' THEN
        OPEN c FOR SELECT COALESCE(MAX("DisplayOrder"), 0) FROM "BestSellingReportCategory";
        RETURN NEXT c;
    END IF;
END
$$;
