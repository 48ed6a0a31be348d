CREATE OR REPLACE FUNCTION "Mst_Sp_WorkshopData"(
    action text,
    activestatus int DEFAULT 0,
    workshopbrochure text DEFAULT '',
    workshopcategoryid int DEFAULT 0,
    workshopid int DEFAULT 0,
    workshopprice int DEFAULT 0,
    workshoppriceformember int DEFAULT 0,
    workshoptableofcontents text DEFAULT '',
    workshoptitle text DEFAULT '',
    workshoptitleurl text DEFAULT '',
    descriptions text DEFAULT '',
    displayforuserorpublic int DEFAULT 0,
    largeimg text DEFAULT '',
    metadescriptions text DEFAULT '',
    metakeywords text DEFAULT '',
    metaschema text DEFAULT '',
    metatitle text DEFAULT '',
    posteddate timestamp DEFAULT now(),
    smalldescription text DEFAULT '',
    smallimg text DEFAULT '',
    thirdpartylink text DEFAULT '',
    updatedby text DEFAULT '',
    updatedon timestamp DEFAULT now()
) RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
    c refcursor := 'c';
    n int;
BEGIN
    IF action = 'SelectAllWorkshopByWorkshopCategoryIDorNot' THEN
        OPEN c FOR SELECT d.*, k."WorkshopCategoryName" FROM "WorkshopData" d
            LEFT JOIN "WorkshopCategory" k ON k."WorkshopCategoryID" = d."WorkshopCategoryID"
            WHERE workshoptitle = '' OR strpos(lower(d."WorkshopTitle"), lower(workshoptitle)) > 0
            ORDER BY d."WorkshopID" DESC;
        RETURN NEXT c;
    ELSIF action = 'SelectWorkshopDataByWorkshopID' THEN
        OPEN c FOR SELECT d.*, k."WorkshopCategoryName" FROM "WorkshopData" d
            LEFT JOIN "WorkshopCategory" k ON k."WorkshopCategoryID" = d."WorkshopCategoryID"
            WHERE d."WorkshopID" = workshopid;
        RETURN NEXT c;
    ELSIF action = 'SaveNewWorkshopData' THEN
        INSERT INTO "WorkshopData" ("WorkshopCategoryID", "WorkshopTitle", "WorkshopTitleURL", "SmallImg",
            "SmallDescription", "Descriptions", "ActiveStatus", "PostedDate", "MetaTitle", "MetaKeywords", "MetaDescriptions",
            "LargeImg", "MetaSchema", "WorkshopPrice", "WorkshopPriceForMember", "WorkshopTableOfContents",
            "WorkshopBrochure", "ThirdPartyLink", "DisplayForUserOrPublic", "UpdatedBy")
        VALUES (workshopcategoryid, workshoptitle, workshoptitleurl, smallimg,
            smalldescription, descriptions, activestatus, posteddate, metatitle, metakeywords, metadescriptions,
            largeimg, metaschema, workshopprice, workshoppriceformember, workshoptableofcontents,
            workshopbrochure, thirdpartylink, displayforuserorpublic, updatedby)
        RETURNING "WorkshopID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateWorkshopDataByWorkshopID' THEN
        UPDATE "WorkshopData" SET "WorkshopCategoryID" = workshopcategoryid, "WorkshopTitle" = workshoptitle,
            "WorkshopTitleURL" = workshoptitleurl, "SmallImg" = smallimg, "SmallDescription" = smalldescription,
            "Descriptions" = descriptions, "ActiveStatus" = activestatus, "PostedDate" = posteddate, "UpdatedBy" = updatedby,
            "UpdatedOn" = updatedon, "MetaTitle" = metatitle, "MetaKeywords" = metakeywords, "MetaDescriptions" = metadescriptions,
            "LargeImg" = largeimg, "MetaSchema" = metaschema, "WorkshopPrice" = workshopprice,
            "WorkshopPriceForMember" = workshoppriceformember, "WorkshopTableOfContents" = workshoptableofcontents,
            "WorkshopBrochure" = workshopbrochure, "ThirdPartyLink" = thirdpartylink,
            "DisplayForUserOrPublic" = displayforuserorpublic
        WHERE "WorkshopID" = workshopid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'DeleteWorkshopByWorkshopID' THEN
        DELETE FROM "WorkshopData" WHERE "WorkshopID" = workshopid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateStatusInBulkByAdmin' THEN
        UPDATE "WorkshopData" SET "ActiveStatus" = CASE WHEN "ActiveStatus" = 1 THEN 0 ELSE 1 END, "UpdatedBy" = updatedby
        WHERE "WorkshopID" = ANY (string_to_array(workshoptitle, ',')::int[]);
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectAllActiveWorkshopDataForFrontEndListing' THEN
        OPEN c FOR SELECT d.*, k."WorkshopCategoryName" FROM "WorkshopData" d
            LEFT JOIN "WorkshopCategory" k ON k."WorkshopCategoryID" = d."WorkshopCategoryID"
            WHERE d."ActiveStatus" = 1 AND (d."DisplayForUserOrPublic" = 0 OR displayforuserorpublic = 1)
                AND (workshopcategoryid = 0 OR d."WorkshopCategoryID" = workshopcategoryid)
            ORDER BY d."WorkshopID" DESC;
        RETURN NEXT c;
    END IF;
END
$$;
