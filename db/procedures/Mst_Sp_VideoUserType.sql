CREATE OR REPLACE FUNCTION "Mst_Sp_VideoUserType"(
    action text,
    videoid int DEFAULT 0,
    usertypeid int DEFAULT 0
) RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
    c refcursor := 'c';
    n int;
BEGIN
    IF action = 'SaveVideoUserType' THEN
        INSERT INTO "VideoUserType" ("UserTypeID", "VideoID") VALUES (usertypeid, videoid)
        RETURNING "VideoUserTypeID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectVideoUserTypeDataByVideoID' THEN
        OPEN c FOR SELECT l.*, u."UserTypeName" FROM "VideoUserType" l
            LEFT JOIN "UserType" u ON u."UserTypeID" = l."UserTypeID"
            WHERE l."VideoID" = videoid ORDER BY l."VideoUserTypeID";
        RETURN NEXT c;
    ELSIF action = 'DeleteVideoUserTypeDataByVideoID' THEN
        DELETE FROM "VideoUserType" WHERE "VideoID" = videoid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    END IF;
END
$$;
