CREATE OR REPLACE FUNCTION "Mst_Sp_ConclusionPaperCategory"(
    action text,
    conclusionpapercategoryid int DEFAULT 0,
    conclusionpapercategoryname text DEFAULT '',
    conclusionpapercategorynameurl text DEFAULT '',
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
    IF action = 'SelectAllConclusionPaperCategory' THEN
        OPEN c FOR SELECT * FROM "ConclusionPaperCategory"
            WHERE strpos(lower("ConclusionPaperCategoryName"), lower(conclusionpapercategoryname)) > 0
            ORDER BY "DisplayOrder", "ConclusionPaperCategoryID" DESC;
        RETURN NEXT c;
    ELSIF action = 'SelectAllConclusionPaperCategoryForDD' THEN
        OPEN c FOR SELECT "ConclusionPaperCategoryID", "ConclusionPaperCategoryName" FROM "ConclusionPaperCategory"
            ORDER BY "DisplayOrder", "ConclusionPaperCategoryID" DESC;
        RETURN NEXT c;
    ELSIF action = 'SelectConclusionPaperCategoryByID' THEN
        OPEN c FOR SELECT * FROM "ConclusionPaperCategory" WHERE "ConclusionPaperCategoryID" = conclusionpapercategoryid;
        RETURN NEXT c;
    ELSIF action = 'SaveNewConclusionPaperCategory' THEN
        INSERT INTO "ConclusionPaperCategory" ("ConclusionPaperCategoryName", "DisplayOrder", "ActiveStatus",
            "ConclusionPaperCategoryNameURL", "MetaTitle", "MetaKeywords", "MetaDescriptions", "MetaSchema", "UpdatedBy")
        VALUES (conclusionpapercategoryname, displayorder, activestatus, conclusionpapercategorynameurl,
            metatitle, metakeywords, metadescriptions, metaschema, updatedby)
        RETURNING "ConclusionPaperCategoryID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateConclusionPaperCategoryByID' THEN
        UPDATE "ConclusionPaperCategory" SET "ConclusionPaperCategoryName" = conclusionpapercategoryname,
            "ConclusionPaperCategoryNameURL" = conclusionpapercategorynameurl, "DisplayOrder" = displayorder,
            "ActiveStatus" = activestatus, "UpdatedBy" = updatedby, "UpdatedOn" = updatedon, "MetaTitle" = metatitle,
            "MetaKeywords" = metakeywords, "MetaDescriptions" = metadescriptions, "MetaSchema" = metaschema
        WHERE "ConclusionPaperCategoryID" = conclusionpapercategoryid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateConclusionPaperCategoryDisplayOrder' THEN
        UPDATE "ConclusionPaperCategory" SET "DisplayOrder" = displayorder
        WHERE "ConclusionPaperCategoryID" = conclusionpapercategoryid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'DeletConclusionPaperCategoryByID' THEN
        DELETE FROM "ConclusionPaperCategory" WHERE "ConclusionPaperCategoryID" = conclusionpapercategoryid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectMaxDisplayOrder' THEN
        OPEN c FOR SELECT COALESCE(MAX("DisplayOrder"), 0) FROM "ConclusionPaperCategory";
        RETURN NEXT c;
    ELSIF action = 'UpdateStatusInBulkByAdmin' THEN
        UPDATE "ConclusionPaperCategory" SET "ActiveStatus" = CASE WHEN "ActiveStatus" = 1 THEN 0 ELSE 1 END,
            "UpdatedBy" = updatedby, "UpdatedOn" = updatedon
        WHERE "ConclusionPaperCategoryID" = ANY (string_to_array(conclusionpapercategoryname, ',')::int[]);
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectAllAllActiveConclusionPaperCategoryForDD' THEN
        OPEN c FOR SELECT "ConclusionPaperCategoryID", "ConclusionPaperCategoryName" FROM "ConclusionPaperCategory"
            WHERE "ActiveStatus" = 1 ORDER BY "DisplayOrder", "ConclusionPaperCategoryID" DESC;
        RETURN NEXT c;
    ELSIF action = 'SelectConclusionPaperCategoryIDbyCategoryNameURL' THEN
        OPEN c FOR SELECT COALESCE(MIN("ConclusionPaperCategoryID"), 0) FROM "ConclusionPaperCategory"
            WHERE "ConclusionPaperCategoryNameURL" = conclusionpapercategorynameurl;
        RETURN NEXT c;
    ELSIF action = 'SelectAnalysisAndOpinionPaperCategoryIDbyCategoryNameURL' THEN
        OPEN c FOR SELECT COALESCE(MIN("AnalysisAndOpinionPaperCategoryID"), 0) FROM "AnalysisAndOpinionPaperCategory"
            WHERE "AnalysisAndOpinionPaperCategoryNameURL" = conclusionpapercategorynameurl;
        RETURN NEXT c;
    END IF;
END
$$;
