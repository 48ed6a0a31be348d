CREATE OR REPLACE FUNCTION "Mst_Sp_BestSellingReportData"(
    action text,
    bestsellingreportid int DEFAULT 0,
    bestsellingreportcategoryid int DEFAULT 0,
    bestsellingreporttitle text DEFAULT '',
    bestsellingreporttitleurl text DEFAULT '',
    smallimg text DEFAULT '',
    largeimg text DEFAULT '',
    smalldescription text DEFAULT '',
    descriptions text DEFAULT '',
    bestsellingreportprice int DEFAULT 0,
    bestsellingreportpriceformember int DEFAULT 0,
    bestsellingreporttableofcontents text DEFAULT '',
    bestsellingreportbrochure text DEFAULT '',
    bestsellingreportcompanydemographics text DEFAULT '',
    displayonhome int DEFAULT 0,
    displayforuserorpublic int DEFAULT 0,
    activestatus int DEFAULT 0,
    posteddate timestamp DEFAULT now(),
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
    IF action = 'SelectAllBestSellingReportByBestSellingReportCategoryIDorNot' THEN
        OPEN c FOR SELECT r.*, k."BestSellingReportCategoryName" FROM "BestSellingReportData" r
        LEFT JOIN "BestSellingReportCategory" k ON k."BestSellingReportCategoryID" = r."BestSellingReportCategoryID"
        WHERE bestsellingreporttitle = '' OR r."BestSellingReportTitle" ILIKE '%' || bestsellingreporttitle || '%'
        ORDER BY r."BestSellingReportID" DESC;
        RETURN NEXT c;
    ELSIF action = 'SelectBestSellingReportDataByBestSellingReportID' THEN
        OPEN c FOR SELECT * FROM "BestSellingReportData" WHERE "BestSellingReportID" = bestsellingreportid;
        RETURN NEXT c;
    ELSIF action = 'SaveNewBestSellingReportData' THEN
        INSERT INTO "BestSellingReportData" ("BestSellingReportCategoryID", "BestSellingReportTitle", "BestSellingReportTitleURL",
            "SmallImg", "SmallDescription", "Descriptions", "ActiveStatus", "PostedDate", "MetaTitle", "MetaKeywords",
            "MetaDescriptions", "LargeImg", "MetaSchema", "BestSellingReportPrice", "BestSellingReportPriceForMember",
            "BestSellingReportTableOfContents", "BestSellingReportBrochure", "BestSellingReportCompanyDemographics",
            "DisplayOnHome", "DisplayForUserOrPublic", "UpdatedBy")
        VALUES (bestsellingreportcategoryid, bestsellingreporttitle, bestsellingreporttitleurl,
            smallimg, smalldescription, descriptions, activestatus, posteddate, metatitle, metakeywords,
            metadescriptions, largeimg, metaschema, bestsellingreportprice, bestsellingreportpriceformember,
            bestsellingreporttableofcontents, bestsellingreportbrochure, bestsellingreportcompanydemographics,
            displayonhome, displayforuserorpublic, updatedby)
        RETURNING "BestSellingReportID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateBestSellingReportDataByBestSellingReportID' THEN
        UPDATE "BestSellingReportData" SET "BestSellingReportCategoryID" = bestsellingreportcategoryid,
            "BestSellingReportTitle" = bestsellingreporttitle, "BestSellingReportTitleURL" = bestsellingreporttitleurl,
            "SmallImg" = smallimg, "SmallDescription" = smalldescription, "Descriptions" = descriptions,
            "ActiveStatus" = activestatus, "PostedDate" = posteddate, "UpdatedBy" = updatedby, "UpdatedOn" = updatedon,
            "MetaTitle" = metatitle, "MetaKeywords" = metakeywords, "MetaDescriptions" = metadescriptions,
            "LargeImg" = largeimg, "MetaSchema" = metaschema, "BestSellingReportPrice" = bestsellingreportprice,
            "BestSellingReportPriceForMember" = bestsellingreportpriceformember,
            "BestSellingReportTableOfContents" = bestsellingreporttableofcontents,
            "BestSellingReportBrochure" = bestsellingreportbrochure,
            "BestSellingReportCompanyDemographics" = bestsellingreportcompanydemographics,
            "DisplayOnHome" = displayonhome, "DisplayForUserOrPublic" = displayforuserorpublic
        WHERE "BestSellingReportID" = bestsellingreportid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'DeleteBestSellingReportByBestSellingReportID' THEN
        DELETE FROM "BestSellingReportData" WHERE "BestSellingReportID" = bestsellingreportid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateStatusInBulkByAdmin' THEN
        -- the title parameter holds the comma-separated IDs whose ActiveStatus flips
        UPDATE "BestSellingReportData" SET "ActiveStatus" = CASE WHEN "ActiveStatus" = 1 THEN 0 ELSE 1 END, "UpdatedBy" = updatedby
        WHERE "BestSellingReportID" = ANY (string_to_array(bestsellingreporttitle, ',')::int[]);
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectAllActiveBestSellingReportData' THEN
        OPEN c FOR SELECT r.*, k."BestSellingReportCategoryName" FROM "BestSellingReportData" r
        LEFT JOIN "BestSellingReportCategory" k ON k."BestSellingReportCategoryID" = r."BestSellingReportCategoryID"
        WHERE r."ActiveStatus" = 1 AND (displayforuserorpublic = 1 OR r."DisplayForUserOrPublic" = 0)
        ORDER BY r."BestSellingReportID" DESC;
        RETURN NEXT c;
    END IF;
END
$$;
