CREATE OR REPLACE FUNCTION "Mst_Sp_AnalysisAndOpinionPaperData"(
    action text,
    analysisandopinionpaperid int DEFAULT 0,
    analysisandopinionpapercategoryid int DEFAULT 0,
    analysisandopinionpapercontentid int DEFAULT 0,
    analysisandopinionpapertitle text DEFAULT '',
    analysisandopinionpapertitleurl text DEFAULT '',
    smallimg text DEFAULT '',
    largeimg text DEFAULT '',
    smalldescription text DEFAULT '',
    descriptions text DEFAULT '',
    activestatus int DEFAULT 0,
    posteddate timestamp DEFAULT now(),
    displayonhome int DEFAULT 0,
    displayforuserorpublic int DEFAULT 0,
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
    IF action = 'SelectAllAnalysisAndOpinionPaperByAnalysisAndOpinionPaperCategoryIDorNot' THEN
        OPEN c FOR SELECT p.*, k."AnalysisAndOpinionPaperCategoryName" FROM "AnalysisAndOpinionPaperData" p
            LEFT JOIN "AnalysisAndOpinionPaperCategory" k ON k."AnalysisAndOpinionPaperCategoryID" = p."AnalysisAndOpinionPaperCategoryID"
            WHERE strpos(lower(p."AnalysisAndOpinionPaperTitle"), lower(analysisandopinionpapertitle)) > 0
            ORDER BY p."AnalysisAndOpinionPaperID" DESC;
        RETURN NEXT c;
    ELSIF action = 'SelectAnalysisAndOpinionPaperDataByAnalysisAndOpinionPaperID' THEN
        OPEN c FOR SELECT p.*, k."AnalysisAndOpinionPaperCategoryName" FROM "AnalysisAndOpinionPaperData" p
            LEFT JOIN "AnalysisAndOpinionPaperCategory" k ON k."AnalysisAndOpinionPaperCategoryID" = p."AnalysisAndOpinionPaperCategoryID"
            WHERE p."AnalysisAndOpinionPaperID" = analysisandopinionpaperid;
        RETURN NEXT c;
    ELSIF action = 'SaveNewAnalysisAndOpinionPaperData' THEN
        INSERT INTO "AnalysisAndOpinionPaperData" ("AnalysisAndOpinionPaperCategoryID", "AnalysisAndOpinionPaperTitle",
            "AnalysisAndOpinionPaperTitleURL", "SmallImg", "SmallDescription", "Descriptions", "ActiveStatus", "PostedDate",
            "MetaTitle", "MetaKeywords", "MetaDescriptions", "LargeImg", "MetaSchema", "DisplayOnHome", "DisplayForUserOrPublic", "UpdatedBy")
        VALUES (analysisandopinionpapercategoryid, analysisandopinionpapertitle, analysisandopinionpapertitleurl, smallimg,
            smalldescription, descriptions, activestatus, posteddate, metatitle, metakeywords, metadescriptions, largeimg,
            metaschema, displayonhome, displayforuserorpublic, updatedby)
        RETURNING "AnalysisAndOpinionPaperID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateAnalysisAndOpinionPaperDataByAnalysisAndOpinionPaperID' THEN
        UPDATE "AnalysisAndOpinionPaperData" SET "AnalysisAndOpinionPaperCategoryID" = analysisandopinionpapercategoryid,
            "AnalysisAndOpinionPaperTitle" = analysisandopinionpapertitle, "AnalysisAndOpinionPaperTitleURL" = analysisandopinionpapertitleurl,
            "SmallImg" = smallimg, "SmallDescription" = smalldescription, "Descriptions" = descriptions, "ActiveStatus" = activestatus,
            "PostedDate" = posteddate, "UpdatedBy" = updatedby, "UpdatedOn" = updatedon, "MetaTitle" = metatitle,
            "MetaKeywords" = metakeywords, "MetaDescriptions" = metadescriptions, "LargeImg" = largeimg, "MetaSchema" = metaschema,
            "DisplayOnHome" = displayonhome, "DisplayForUserOrPublic" = displayforuserorpublic
        WHERE "AnalysisAndOpinionPaperID" = analysisandopinionpaperid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'DeleteAnalysisAndOpinionPaperByAnalysisAndOpinionPaperID' THEN
        DELETE FROM "AnalysisAndOpinionPaperData" WHERE "AnalysisAndOpinionPaperID" = analysisandopinionpaperid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateStatusInBulkByAdmin' THEN
        UPDATE "AnalysisAndOpinionPaperData" SET "ActiveStatus" = CASE WHEN "ActiveStatus" = 1 THEN 0 ELSE 1 END,
            "UpdatedBy" = updatedby, "UpdatedOn" = updatedon
        WHERE "AnalysisAndOpinionPaperID" = ANY (string_to_array(analysisandopinionpapertitle, ',')::int[]);
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SaveNewAnalysisAndOpinionPaperDataByAPI' THEN
        INSERT INTO "AnalysisAndOpinionPaperData" ("AnalysisAndOpinionPaperContentID", "AnalysisAndOpinionPaperTitle",
            "AnalysisAndOpinionPaperTitleURL", "SmallImg", "LargeImg", "SmallDescription", "Descriptions", "ActiveStatus",
            "DisplayForUserOrPublic", "PostedDate", "UpdatedBy", "MetaDescriptions", "MetaTitle")
        VALUES (analysisandopinionpapercontentid, analysisandopinionpapertitle, analysisandopinionpapertitleurl, smallimg, largeimg,
            smalldescription, descriptions, activestatus, displayforuserorpublic, posteddate, updatedby, metadescriptions, metatitle)
        RETURNING "AnalysisAndOpinionPaperID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'AutoSearchTextResultForData' THEN
        OPEN c FOR SELECT p.*, k."AnalysisAndOpinionPaperCategoryName" FROM "AnalysisAndOpinionPaperData" p
            LEFT JOIN "AnalysisAndOpinionPaperCategory" k ON k."AnalysisAndOpinionPaperCategoryID" = p."AnalysisAndOpinionPaperCategoryID"
            WHERE p."ActiveStatus" = 1 AND (displayforuserorpublic = 1 OR p."DisplayForUserOrPublic" = 0)
            AND strpos(lower(p."AnalysisAndOpinionPaperTitle"), lower(analysisandopinionpapertitle)) > 0
            ORDER BY p."AnalysisAndOpinionPaperID" DESC;
        RETURN NEXT c;
    ELSIF action = 'SelectAllActiveAnalysisAndOpinionPaperDataForFrontEndListing' THEN
        OPEN c FOR SELECT p.*, k."AnalysisAndOpinionPaperCategoryName" FROM "AnalysisAndOpinionPaperData" p
            LEFT JOIN "AnalysisAndOpinionPaperCategory" k ON k."AnalysisAndOpinionPaperCategoryID" = p."AnalysisAndOpinionPaperCategoryID"
            WHERE p."ActiveStatus" = 1 AND (displayforuserorpublic = 1 OR p."DisplayForUserOrPublic" = 0)
            AND (analysisandopinionpapercategoryid = 0 OR p."AnalysisAndOpinionPaperCategoryID" = analysisandopinionpapercategoryid)
            ORDER BY p."AnalysisAndOpinionPaperID" DESC;
        RETURN NEXT c;
    ELSIF action = 'SelectTop5ActiveAnalysisAndOpinionPaperDataForInsight' THEN
        OPEN c FOR SELECT p.*, k."AnalysisAndOpinionPaperCategoryName" FROM "AnalysisAndOpinionPaperData" p
            LEFT JOIN "AnalysisAndOpinionPaperCategory" k ON k."AnalysisAndOpinionPaperCategoryID" = p."AnalysisAndOpinionPaperCategoryID"
            WHERE p."ActiveStatus" = 1 AND (displayforuserorpublic = 1 OR p."DisplayForUserOrPublic" = 0)
            ORDER BY p."AnalysisAndOpinionPaperID" DESC LIMIT 5;
        RETURN NEXT c;
    ELSIF action = 'SelectAnalysisAndOpinionPaperIDbyCategoryIDAndNameURL' THEN
        OPEN c FOR SELECT COALESCE(MIN("AnalysisAndOpinionPaperID"), 0) FROM "AnalysisAndOpinionPaperData"
            WHERE "ActiveStatus" = 1 AND (displayforuserorpublic = 1 OR "DisplayForUserOrPublic" = 0)
            AND "AnalysisAndOpinionPaperCategoryID" = analysisandopinionpapercategoryid
            AND "AnalysisAndOpinionPaperTitleURL" = analysisandopinionpapertitleurl;
        RETURN NEXT c;
    ELSIF action = 'SelectAnalysisAndOpinionPaperDataForFrontEndByAnalysisAndOpinionPaperID' THEN
        -- the paper when it is active and visible to the viewer
        OPEN c FOR SELECT p.*, k."AnalysisAndOpinionPaperCategoryName" FROM "AnalysisAndOpinionPaperData" p
            LEFT JOIN "AnalysisAndOpinionPaperCategory" k ON k."AnalysisAndOpinionPaperCategoryID" = p."AnalysisAndOpinionPaperCategoryID"
            WHERE p."AnalysisAndOpinionPaperID" = analysisandopinionpaperid
            AND p."ActiveStatus" = 1 AND (displayforuserorpublic = 1 OR p."DisplayForUserOrPublic" = 0);
        RETURN NEXT c;
    ELSIF action = 'SelectTop5ActiveAnalysisAndOpinionPaperDataForDashboard' THEN
        OPEN c FOR SELECT p.*, k."AnalysisAndOpinionPaperCategoryName" FROM "AnalysisAndOpinionPaperData" p
            LEFT JOIN "AnalysisAndOpinionPaperCategory" k ON k."AnalysisAndOpinionPaperCategoryID" = p."AnalysisAndOpinionPaperCategoryID"
            WHERE p."ActiveStatus" = 1 ORDER BY p."AnalysisAndOpinionPaperID" DESC LIMIT 5;
        RETURN NEXT c;
    END IF;
END
$$;
