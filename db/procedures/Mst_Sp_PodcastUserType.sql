CREATE OR REPLACE FUNCTION "Mst_Sp_PodcastUserType"(
    action text,
    podcastid int DEFAULT 0,
    usertypeid int DEFAULT 0
) RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
    c refcursor := 'c';
    n int;
BEGIN
    IF action = 'SavePodcastUserType' THEN
        INSERT INTO "PodcastUserType" ("UserTypeID", "PodcastID") VALUES (usertypeid, podcastid)
        RETURNING "PodcastUserTypeID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectPodcastUserTypeDataByPodcastID' THEN
        OPEN c FOR SELECT l.*, u."UserTypeName" FROM "PodcastUserType" l
            LEFT JOIN "UserType" u ON u."UserTypeID" = l."UserTypeID"
            WHERE l."PodcastID" = podcastid ORDER BY l."PodcastUserTypeID";
        RETURN NEXT c;
    ELSIF action = 'DeletePodcastUserTypeDataByPodcastID' THEN
        DELETE FROM "PodcastUserType" WHERE "PodcastID" = podcastid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    END IF;
END
$$;
