CREATE OR REPLACE FUNCTION "Mst_Sp_ConferenceData"(
    action text,
    activestatus int DEFAULT 0,
    conferencebrochure text DEFAULT '',
    conferencecategoryid int DEFAULT 0,
    conferenceid int DEFAULT 0,
    conferenceprice int DEFAULT 0,
    conferencepriceformember int DEFAULT 0,
    conferencetableofcontents text DEFAULT '',
    conferencetitle text DEFAULT '',
    conferencetitleurl text DEFAULT '',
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
    IF action = 'SelectAllConferenceByConferenceCategoryIDorNot' THEN
        OPEN c FOR SELECT d.*, k."ConferenceCategoryName" FROM "ConferenceData" d
            LEFT JOIN "ConferenceCategory" k ON k."ConferenceCategoryID" = d."ConferenceCategoryID"
            WHERE conferencetitle = '' OR strpos(lower(d."ConferenceTitle"), lower(conferencetitle)) > 0
            ORDER BY d."ConferenceID" DESC;
        RETURN NEXT c;
    ELSIF action = 'SelectConferenceDataByConferenceID' THEN
        OPEN c FOR SELECT d.*, k."ConferenceCategoryName" FROM "ConferenceData" d
            LEFT JOIN "ConferenceCategory" k ON k."ConferenceCategoryID" = d."ConferenceCategoryID"
            WHERE d."ConferenceID" = conferenceid;
        RETURN NEXT c;
    ELSIF action = 'SaveNewConferenceData' THEN
        INSERT INTO "ConferenceData" ("ConferenceCategoryID", "ConferenceTitle", "ConferenceTitleURL", "SmallImg",
            "SmallDescription", "Descriptions", "ActiveStatus", "PostedDate", "MetaTitle", "MetaKeywords", "MetaDescriptions",
            "LargeImg", "MetaSchema", "ConferencePrice", "ConferencePriceForMember", "ConferenceTableOfContents",
            "ConferenceBrochure", "ThirdPartyLink", "DisplayForUserOrPublic", "UpdatedBy")
        VALUES (conferencecategoryid, conferencetitle, conferencetitleurl, smallimg,
            smalldescription, descriptions, activestatus, posteddate, metatitle, metakeywords, metadescriptions,
            largeimg, metaschema, conferenceprice, conferencepriceformember, conferencetableofcontents,
            conferencebrochure, thirdpartylink, displayforuserorpublic, updatedby)
        RETURNING "ConferenceID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateConferenceDataByConferenceID' THEN
        UPDATE "ConferenceData" SET "ConferenceCategoryID" = conferencecategoryid, "ConferenceTitle" = conferencetitle,
            "ConferenceTitleURL" = conferencetitleurl, "SmallImg" = smallimg, "SmallDescription" = smalldescription,
            "Descriptions" = descriptions, "ActiveStatus" = activestatus, "PostedDate" = posteddate, "UpdatedBy" = updatedby,
            "UpdatedOn" = updatedon, "MetaTitle" = metatitle, "MetaKeywords" = metakeywords, "MetaDescriptions" = metadescriptions,
            "LargeImg" = largeimg, "MetaSchema" = metaschema, "ConferencePrice" = conferenceprice,
            "ConferencePriceForMember" = conferencepriceformember, "ConferenceTableOfContents" = conferencetableofcontents,
            "ConferenceBrochure" = conferencebrochure, "ThirdPartyLink" = thirdpartylink,
            "DisplayForUserOrPublic" = displayforuserorpublic
        WHERE "ConferenceID" = conferenceid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'DeleteConferenceByConferenceID' THEN
        DELETE FROM "ConferenceData" WHERE "ConferenceID" = conferenceid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateStatusInBulkByAdmin' THEN
        UPDATE "ConferenceData" SET "ActiveStatus" = CASE WHEN "ActiveStatus" = 1 THEN 0 ELSE 1 END, "UpdatedBy" = updatedby
        WHERE "ConferenceID" = ANY (string_to_array(conferencetitle, ',')::int[]);
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectAllActiveConferenceDataForFrontEndListing' THEN
        OPEN c FOR SELECT d.*, k."ConferenceCategoryName" FROM "ConferenceData" d
            LEFT JOIN "ConferenceCategory" k ON k."ConferenceCategoryID" = d."ConferenceCategoryID"
            WHERE d."ActiveStatus" = 1 AND (d."DisplayForUserOrPublic" = 0 OR displayforuserorpublic = 1)
                AND (conferencecategoryid = 0 OR d."ConferenceCategoryID" = conferencecategoryid)
            ORDER BY d."ConferenceID" DESC;
        RETURN NEXT c;
    END IF;
END
$$;
