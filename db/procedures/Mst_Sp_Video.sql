CREATE OR REPLACE FUNCTION "Mst_Sp_Video"(
    action text,
    activestatus int DEFAULT 0,
    displayforuserorpublic int DEFAULT 0,
    displayorder int DEFAULT 0,
    posteddate timestamp DEFAULT now(),
    updatedby text DEFAULT '',
    video_content text DEFAULT '',
    videocontentid int DEFAULT 0,
    videoid int DEFAULT 0,
    videolink text DEFAULT '',
    videoname text DEFAULT '',
    videonameurl text DEFAULT ''
) RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
    c refcursor := 'c';
    n int;
BEGIN
    IF action = 'SelectAllVideo' THEN
        OPEN c FOR SELECT * FROM "Video"
            WHERE videoname = '' OR strpos(lower("VideoName"), lower(videoname)) > 0
            ORDER BY "DisplayOrder", "VideoID";
        RETURN NEXT c;
    ELSIF action = 'SelectAllVideoForDD' THEN
        OPEN c FOR SELECT "VideoID", "VideoName" FROM "Video" ORDER BY "VideoName";
        RETURN NEXT c;
    ELSIF action = 'SelectVideoByID' THEN
        OPEN c FOR SELECT * FROM "Video" WHERE "VideoID" = videoid;
        RETURN NEXT c;
    ELSIF action = 'SaveNewVideo' THEN
        INSERT INTO "Video" ("VideoName", "VideoNameURL", "VideoLink", "DisplayOrder", "ActiveStatus", "DisplayForUserOrPublic")
        VALUES (videoname, videonameurl, videolink, displayorder, activestatus, displayforuserorpublic)
        RETURNING "VideoID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateVideoByID' THEN
        UPDATE "Video" SET "VideoName" = videoname, "VideoNameURL" = videonameurl, "video_content" = "Mst_Sp_Video".video_content,
            "VideoLink" = videolink, "DisplayOrder" = displayorder, "ActiveStatus" = activestatus,
            "DisplayForUserOrPublic" = displayforuserorpublic
        WHERE "VideoID" = videoid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateVideoDisplayOrder' THEN
        UPDATE "Video" SET "DisplayOrder" = displayorder WHERE "VideoID" = videoid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'DeletVideoByID' THEN
        DELETE FROM "Video" WHERE "VideoID" = videoid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectMaxDisplayOrder' THEN
        OPEN c FOR SELECT COALESCE(MAX("DisplayOrder"), 0) FROM "Video";
        RETURN NEXT c;
    ELSIF action = 'UpdateStatusInBulkByAdmin' THEN
        UPDATE "Video" SET "ActiveStatus" = CASE WHEN "ActiveStatus" = 1 THEN 0 ELSE 1 END, "UpdatedBy" = updatedby
        WHERE "VideoID" = ANY (string_to_array(videoname, ',')::int[]);
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SaveNewVideoByAPI' THEN
        INSERT INTO "Video" ("VideoContentID", "VideoName", "VideoNameURL", "VideoLink", "ActiveStatus",
            "DisplayForUserOrPublic", "PostedDate", "UpdatedBy")
        VALUES (videocontentid, videoname, videonameurl, videolink, activestatus, displayforuserorpublic, posteddate, updatedby)
        RETURNING "VideoID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectAllActiveideos' THEN
        OPEN c FOR SELECT * FROM "Video" WHERE "ActiveStatus" = 1 AND ("DisplayForUserOrPublic" = 0 OR displayforuserorpublic = 1)
            ORDER BY "DisplayOrder", "VideoID";
        RETURN NEXT c;
    ELSIF action = 'SelectBriefVideos' THEN
        -- the active videos' names, URL names and links
        OPEN c FOR SELECT "VideoName", "VideoNameURL", "VideoLink" FROM "Video" WHERE "ActiveStatus" = 1
            ORDER BY "DisplayOrder", "VideoID";
        RETURN NEXT c;
    ELSIF action = 'SelectTopActiveDataForDashboard' THEN
        -- the five newest active videos; the UpdatedBy sent filters nothing
        OPEN c FOR SELECT * FROM "Video" WHERE "ActiveStatus" = 1 ORDER BY "VideoID" DESC LIMIT 5;
        RETURN NEXT c;
    END IF;
END
$$;
