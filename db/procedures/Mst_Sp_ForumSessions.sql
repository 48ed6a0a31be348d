CREATE OR REPLACE FUNCTION "Mst_Sp_ForumSessions"(
    action text,
    activestatus int DEFAULT 0,
    displayforuserorpublic int DEFAULT 0,
    displayonhome int DEFAULT 0,
    displayorder int DEFAULT 0,
    forumsessionsdate timestamp DEFAULT now(),
    forumsessionsdescription text DEFAULT '',
    forumsessionsid int DEFAULT 0,
    forumsessionslocation text DEFAULT '',
    forumsessionssmalldescription text DEFAULT '',
    forumsessionsspeaker text DEFAULT '',
    forumsessionstime text DEFAULT '',
    forumsessionstitle text DEFAULT '',
    forumsessionstitleurl text DEFAULT '',
    forumsessionstype text DEFAULT '',
    largeimage text DEFAULT '',
    metadescriptions text DEFAULT '',
    metakeywords text DEFAULT '',
    metatitle text DEFAULT '',
    smallimg text DEFAULT '',
    updatedby text DEFAULT ''
) RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
    c refcursor := 'c';
    n int;
BEGIN
    IF action = 'SelectAllForumSessions' THEN
        OPEN c FOR SELECT * FROM "ForumSessions"
            WHERE forumsessionstitle = '' OR strpos(lower("ForumSessionsTitle"), lower(forumsessionstitle)) > 0
            ORDER BY "DisplayOrder", "ForumSessionsID";
        RETURN NEXT c;
    ELSIF action = 'SelectForumSessionsDataByID' THEN
        OPEN c FOR SELECT * FROM "ForumSessions" WHERE "ForumSessionsID" = forumsessionsid;
        RETURN NEXT c;
    ELSIF action = 'SaveNewForumSessions' THEN
        INSERT INTO "ForumSessions" ("ForumSessionsTitle", "ForumSessionsTitleUrl", "ForumSessionsType", "LargeImage", "SmallImg",
            "ForumSessionsSmallDescription", "ForumSessionsDescription", "ForumSessionsDate", "ForumSessionsTime", "ActiveStatus",
            "DisplayOrder", "ForumSessionsSpeaker", "ForumSessionsLocation", "MetaTitle", "MetaKeywords", "MetaDescriptions",
            "DisplayOnHome", "DisplayForUserOrPublic")
        VALUES (forumsessionstitle, forumsessionstitleurl, forumsessionstype, largeimage, smallimg,
            forumsessionssmalldescription, forumsessionsdescription, forumsessionsdate, forumsessionstime, activestatus,
            displayorder, forumsessionsspeaker, forumsessionslocation, metatitle, metakeywords, metadescriptions,
            displayonhome, displayforuserorpublic)
        RETURNING "ForumSessionsID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateForumSessionsByID' THEN
        UPDATE "ForumSessions" SET "ForumSessionsTitle" = forumsessionstitle, "ForumSessionsTitleUrl" = forumsessionstitleurl,
            "ForumSessionsType" = forumsessionstype, "LargeImage" = largeimage, "SmallImg" = smallimg,
            "ForumSessionsSmallDescription" = forumsessionssmalldescription, "ForumSessionsDescription" = forumsessionsdescription,
            "ForumSessionsDate" = forumsessionsdate, "ForumSessionsTime" = forumsessionstime, "ActiveStatus" = activestatus,
            "DisplayOrder" = displayorder, "ForumSessionsSpeaker" = forumsessionsspeaker, "ForumSessionsLocation" = forumsessionslocation,
            "MetaTitle" = metatitle, "MetaKeywords" = metakeywords, "MetaDescriptions" = metadescriptions,
            "DisplayOnHome" = displayonhome, "DisplayForUserOrPublic" = displayforuserorpublic
        WHERE "ForumSessionsID" = forumsessionsid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'DeleteForumSessionsByID' THEN
        DELETE FROM "ForumSessions" WHERE "ForumSessionsID" = forumsessionsid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateStatusInBulkByAdmin' THEN
        UPDATE "ForumSessions" SET "ActiveStatus" = CASE WHEN "ActiveStatus" = 1 THEN 0 ELSE 1 END, "UpdatedBy" = updatedby
        WHERE "ForumSessionsID" = ANY (string_to_array(forumsessionstitle, ',')::int[]);
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectTop3ActiveUpcomingForumSessionsByDisplayOnHome' THEN
        -- the next three active sessions dated today or later, flagged for home and visible to the viewer
        OPEN c FOR SELECT * FROM "ForumSessions"
            WHERE "ActiveStatus" = 1 AND "DisplayOnHome" = 1 AND "ForumSessionsDate" >= current_date
                AND ("DisplayForUserOrPublic" = 0 OR displayforuserorpublic = 1)
            ORDER BY "ForumSessionsDate", "ForumSessionsID" LIMIT 3;
        RETURN NEXT c;
    ELSIF action = 'SelectAllActiveUpcomingForumSessionsForListing' THEN
        OPEN c FOR SELECT * FROM "ForumSessions"
            WHERE "ActiveStatus" = 1 AND "ForumSessionsDate" >= current_date
                AND ("DisplayForUserOrPublic" = 0 OR displayforuserorpublic = 1)
            ORDER BY "ForumSessionsDate", "ForumSessionsID";
        RETURN NEXT c;
    ELSIF action = 'selectcal' THEN
        -- the active sessions with their dates and times, for a calendar
        OPEN c FOR SELECT "ForumSessionsID", "ForumSessionsTitle", "ForumSessionsTitleUrl", "ForumSessionsDate", "ForumSessionsTime"
            FROM "ForumSessions" WHERE "ActiveStatus" = 1 ORDER BY "ForumSessionsDate", "ForumSessionsID";
        RETURN NEXT c;
    ELSIF action = 'SelectForumSessionsIDbyForumSessionsTitleUrl' THEN
        OPEN c FOR SELECT COALESCE((SELECT "ForumSessionsID" FROM "ForumSessions"
            WHERE "ForumSessionsTitleUrl" = forumsessionstitleurl AND ("DisplayForUserOrPublic" = 0 OR displayforuserorpublic = 1)
            ORDER BY "ForumSessionsID" DESC LIMIT 1), 0);
        RETURN NEXT c;
    ELSIF action = 'SelectForumSessionsDataForFrontEndByForumSessionsID' THEN
        OPEN c FOR SELECT * FROM "ForumSessions" WHERE "ForumSessionsID" = forumsessionsid AND "ActiveStatus" = 1
            AND ("DisplayForUserOrPublic" = 0 OR displayforuserorpublic = 1);
        RETURN NEXT c;
    ELSIF action = 'SelectTopActiveDataForUserDashboard' THEN
        -- the five newest active sessions
        OPEN c FOR SELECT * FROM "ForumSessions" WHERE "ActiveStatus" = 1 ORDER BY "ForumSessionsID" DESC LIMIT 5;
        RETURN NEXT c;
    END IF;
END
$$;
