CREATE OR REPLACE FUNCTION "Mst_Sp_AnalysisAndOpinionPaperCategory"(
    action text,
    analysisandopinionpapercategoryid int DEFAULT 0,
    analysisandopinionpapercategoryname text DEFAULT '',
    analysisandopinionpapercategorynameurl text DEFAULT '',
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
    IF action = 'SelectAllAnalysisAndOpinionPaperCategory' THEN
        OPEN c FOR SELECT * FROM "AnalysisAndOpinionPaperCategory"
            WHERE strpos(lower("AnalysisAndOpinionPaperCategoryName"), lower(analysisandopinionpapercategoryname)) > 0
            ORDER BY "DisplayOrder", "AnalysisAndOpinionPaperCategoryID" DESC;
        RETURN NEXT c;
    ELSIF action = 'SelectAllAnalysisAndOpinionPaperCategoryForDD' THEN
        OPEN c FOR SELECT "AnalysisAndOpinionPaperCategoryID", "AnalysisAndOpinionPaperCategoryName" FROM "AnalysisAndOpinionPaperCategory"
            ORDER BY "DisplayOrder", "AnalysisAndOpinionPaperCategoryID" DESC;
        RETURN NEXT c;
    ELSIF action = 'SelectAnalysisAndOpinionPaperCategoryByID' THEN
        OPEN c FOR SELECT * FROM "AnalysisAndOpinionPaperCategory" WHERE "AnalysisAndOpinionPaperCategoryID" = analysisandopinionpapercategoryid;
        RETURN NEXT c;
    ELSIF action = 'SaveNewAnalysisAndOpinionPaperCategory' THEN
        INSERT INTO "AnalysisAndOpinionPaperCategory" ("AnalysisAndOpinionPaperCategoryName", "DisplayOrder", "ActiveStatus",
            "AnalysisAndOpinionPaperCategoryNameURL", "MetaTitle", "MetaKeywords", "MetaDescriptions", "MetaSchema", "UpdatedBy")
        VALUES (analysisandopinionpapercategoryname, displayorder, activestatus, analysisandopinionpapercategorynameurl,
            metatitle, metakeywords, metadescriptions, metaschema, updatedby)
        RETURNING "AnalysisAndOpinionPaperCategoryID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateAnalysisAndOpinionPaperCategoryByID' THEN
        UPDATE "AnalysisAndOpinionPaperCategory" SET "AnalysisAndOpinionPaperCategoryName" = analysisandopinionpapercategoryname,
            "AnalysisAndOpinionPaperCategoryNameURL" = analysisandopinionpapercategorynameurl, "DisplayOrder" = displayorder,
            "ActiveStatus" = activestatus, "UpdatedBy" = updatedby, "UpdatedOn" = updatedon, "MetaTitle" = metatitle,
            "MetaKeywords" = metakeywords, "MetaDescriptions" = metadescriptions, "MetaSchema" = metaschema
        WHERE "AnalysisAndOpinionPaperCategoryID" = analysisandopinionpapercategoryid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateAnalysisAndOpinionPaperCategoryDisplayOrder' THEN
        UPDATE "AnalysisAndOpinionPaperCategory" SET "DisplayOrder" = displayorder
        WHERE "AnalysisAndOpinionPaperCategoryID" = analysisandopinionpapercategoryid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'DeletAnalysisAndOpinionPaperCategoryByID' THEN
        DELETE FROM "AnalysisAndOpinionPaperCategory" WHERE "AnalysisAndOpinionPaperCategoryID" = analysisandopinionpapercategoryid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectMaxDisplayOrder' THEN
        OPEN c FOR SELECT COALESCE(MAX("DisplayOrder"), 0) FROM "AnalysisAndOpinionPaperCategory";
        RETURN NEXT c;
    ELSIF action = 'UpdateStatusInBulkByAdmin' THEN
        UPDATE "AnalysisAndOpinionPaperCategory" SET "ActiveStatus" = CASE WHEN "ActiveStatus" = 1 THEN 0 ELSE 1 END,
            "UpdatedBy" = updatedby, "UpdatedOn" = updatedon
        WHERE "AnalysisAndOpinionPaperCategoryID" = ANY (string_to_array(analysisandopinionpapercategoryname, ',')::int[]);
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectAllActiveAnalysisAndOpinionPaperCategoryForDD' THEN
        OPEN c FOR SELECT "AnalysisAndOpinionPaperCategoryID", "AnalysisAndOpinionPaperCategoryName" FROM "AnalysisAndOpinionPaperCategory"
            WHERE "ActiveStatus" = 1 ORDER BY "DisplayOrder", "AnalysisAndOpinionPaperCategoryID" DESC;
        RETURN NEXT c;
    ELSIF action = 'SelectAnalysisAndOpinionPaperCategoryIDbyCategoryNameURL' THEN
        OPEN c FOR SELECT COALESCE(MIN("AnalysisAndOpinionPaperCategoryID"), 0) FROM "AnalysisAndOpinionPaperCategory"
            WHERE "AnalysisAndOpinionPaperCategoryNameURL" = analysisandopinionpapercategorynameurl;
        RETURN NEXT c;
    END IF;
END
$$;
