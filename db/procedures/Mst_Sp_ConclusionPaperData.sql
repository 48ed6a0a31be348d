CREATE OR REPLACE FUNCTION "Mst_Sp_ConclusionPaperData"(
    action text,
    conclusionpaperid int DEFAULT 0,
    conclusionpapercategoryid int DEFAULT 0,
    conclusionpapercontentid int DEFAULT 0,
    conclusionpapertitle text DEFAULT '',
    conclusionpapertitleurl text DEFAULT '',
    smallimg text DEFAULT '',
    largeimg text DEFAULT '',
    smalldescription text DEFAULT '',
    descriptions text DEFAULT '',
    activestatus int DEFAULT 0,
    posteddate timestamp DEFAULT now(),
    displayforuserorpublic int DEFAULT 0,
    videolink text DEFAULT '',
    isvideoupload int DEFAULT 0,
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
    IF action = 'SelectConPaperDataByConPaperIDView' THEN
        -- the active paper of that ID in that category
        OPEN c FOR SELECT p.*, k."ConclusionPaperCategoryName" FROM "ConclusionPaperData" p
            LEFT JOIN "ConclusionPaperCategory" k ON k."ConclusionPaperCategoryID" = p."ConclusionPaperCategoryID"
            WHERE p."ConclusionPaperID" = conclusionpaperid AND p."ConclusionPaperCategoryID" = conclusionpapercategoryid
            AND p."ActiveStatus" = 1;
        RETURN NEXT c;
    ELSIF action = 'SelectConPaperDataByConPaperID' THEN
        OPEN c FOR SELECT p.*, k."ConclusionPaperCategoryName" FROM "ConclusionPaperData" p
            LEFT JOIN "ConclusionPaperCategory" k ON k."ConclusionPaperCategoryID" = p."ConclusionPaperCategoryID"
            WHERE p."ActiveStatus" = 1 AND p."ConclusionPaperCategoryID" = conclusionpapercategoryid
            AND strpos(lower(p."ConclusionPaperTitle"), lower(conclusionpapertitle)) > 0
            ORDER BY p."ConclusionPaperID" DESC;
        RETURN NEXT c;
    ELSIF action = 'SelectAllConclusionPaperByConclusionPaperCategoryIDorNot' THEN
        OPEN c FOR SELECT p.*, k."ConclusionPaperCategoryName" FROM "ConclusionPaperData" p
            LEFT JOIN "ConclusionPaperCategory" k ON k."ConclusionPaperCategoryID" = p."ConclusionPaperCategoryID"
            WHERE strpos(lower(p."ConclusionPaperTitle"), lower(conclusionpapertitle)) > 0
            ORDER BY p."ConclusionPaperID" DESC;
        RETURN NEXT c;
    ELSIF action = 'SelectConclusionPaperDataByConclusionPaperID' THEN
        OPEN c FOR SELECT p.*, k."ConclusionPaperCategoryName" FROM "ConclusionPaperData" p
            LEFT JOIN "ConclusionPaperCategory" k ON k."ConclusionPaperCategoryID" = p."ConclusionPaperCategoryID"
            WHERE p."ConclusionPaperID" = conclusionpaperid;
        RETURN NEXT c;
    ELSIF action = 'SaveNewConclusionPaperData' THEN
        INSERT INTO "ConclusionPaperData" ("ConclusionPaperCategoryID", "ConclusionPaperTitle", "ConclusionPaperTitleURL",
            "SmallImg", "SmallDescription", "Descriptions", "ActiveStatus", "PostedDate", "MetaTitle", "MetaKeywords",
            "MetaDescriptions", "LargeImg", "MetaSchema", "DisplayForUserOrPublic", "UpdatedBy", "VideoLink", "Isvideoupload")
        VALUES (conclusionpapercategoryid, conclusionpapertitle, conclusionpapertitleurl, smallimg, smalldescription, descriptions,
            activestatus, posteddate, metatitle, metakeywords, metadescriptions, largeimg, metaschema, displayforuserorpublic,
            updatedby, videolink, isvideoupload)
        RETURNING "ConclusionPaperID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateConclusionPaperDataByConclusionPaperID' THEN
        UPDATE "ConclusionPaperData" SET "ConclusionPaperCategoryID" = conclusionpapercategoryid,
            "ConclusionPaperTitle" = conclusionpapertitle, "ConclusionPaperTitleURL" = conclusionpapertitleurl,
            "SmallImg" = smallimg, "SmallDescription" = smalldescription, "Descriptions" = descriptions, "ActiveStatus" = activestatus,
            "PostedDate" = posteddate, "UpdatedBy" = updatedby, "UpdatedOn" = updatedon, "MetaTitle" = metatitle,
            "MetaKeywords" = metakeywords, "MetaDescriptions" = metadescriptions, "LargeImg" = largeimg, "MetaSchema" = metaschema,
            "DisplayForUserOrPublic" = displayforuserorpublic, "Isvideoupload" = isvideoupload, "VideoLink" = videolink
        WHERE "ConclusionPaperID" = conclusionpaperid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'DeleteConclusionPaperByConclusionPaperID' THEN
        DELETE FROM "ConclusionPaperData" WHERE "ConclusionPaperID" = conclusionpaperid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateStatusInBulkByAdmin' THEN
        UPDATE "ConclusionPaperData" SET "ActiveStatus" = CASE WHEN "ActiveStatus" = 1 THEN 0 ELSE 1 END,
            "UpdatedBy" = updatedby, "UpdatedOn" = updatedon
        WHERE "ConclusionPaperID" = ANY (string_to_array(conclusionpapertitle, ',')::int[]);
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SaveNewConclusionPaperDataByAPI' THEN
        INSERT INTO "ConclusionPaperData" ("ConclusionPaperContentID", "ConclusionPaperTitle", "ConclusionPaperTitleURL",
            "SmallImg", "LargeImg", "SmallDescription", "Descriptions", "ActiveStatus", "DisplayForUserOrPublic", "PostedDate",
            "UpdatedBy", "MetaDescriptions", "MetaTitle")
        VALUES (conclusionpapercontentid, conclusionpapertitle, conclusionpapertitleurl, smallimg, largeimg, smalldescription,
            descriptions, activestatus, displayforuserorpublic, posteddate, updatedby, metadescriptions, metatitle)
        RETURNING "ConclusionPaperID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectAllActiveConclusionPaperDataForFrontEndListing' THEN
        OPEN c FOR SELECT p.*, k."ConclusionPaperCategoryName" FROM "ConclusionPaperData" p
            LEFT JOIN "ConclusionPaperCategory" k ON k."ConclusionPaperCategoryID" = p."ConclusionPaperCategoryID"
            WHERE p."ActiveStatus" = 1 AND (displayforuserorpublic = 1 OR p."DisplayForUserOrPublic" = 0)
            AND (conclusionpapercategoryid = 0 OR p."ConclusionPaperCategoryID" = conclusionpapercategoryid)
            ORDER BY p."ConclusionPaperID" DESC;
        RETURN NEXT c;
    ELSIF action = 'SelectConPaperDataByConPaperQueryID' THEN
        OPEN c FOR SELECT p.*, k."ConclusionPaperCategoryName" FROM "ConclusionPaperData" p
            LEFT JOIN "ConclusionPaperCategory" k ON k."ConclusionPaperCategoryID" = p."ConclusionPaperCategoryID"
            WHERE p."ActiveStatus" = 1 AND (displayforuserorpublic = 1 OR p."DisplayForUserOrPublic" = 0)
            AND strpos(lower(p."ConclusionPaperTitle"), lower(conclusionpapertitle)) > 0
            ORDER BY p."ConclusionPaperID" DESC;
        RETURN NEXT c;
    ELSIF action = 'SelectConclusionPaperIDbyCategoryIDAndNameURL' THEN
        OPEN c FOR SELECT COALESCE(MIN("ConclusionPaperID"), 0) FROM "ConclusionPaperData"
            WHERE "ActiveStatus" = 1 AND (displayforuserorpublic = 1 OR "DisplayForUserOrPublic" = 0)
            AND "ConclusionPaperCategoryID" = conclusionpapercategoryid AND "ConclusionPaperTitleURL" = conclusionpapertitleurl;
        RETURN NEXT c;
    ELSIF action = 'SelectConclusionPaperDataForFrontEndByConclusionPaperID' THEN
        -- the paper when it is active and visible to the viewer
        OPEN c FOR SELECT p.*, k."ConclusionPaperCategoryName" FROM "ConclusionPaperData" p
            LEFT JOIN "ConclusionPaperCategory" k ON k."ConclusionPaperCategoryID" = p."ConclusionPaperCategoryID"
            WHERE p."ConclusionPaperID" = conclusionpaperid
            AND p."ActiveStatus" = 1 AND (displayforuserorpublic = 1 OR p."DisplayForUserOrPublic" = 0);
        RETURN NEXT c;
    END IF;
END
$$;
