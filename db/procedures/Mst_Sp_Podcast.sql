CREATE OR REPLACE FUNCTION "Mst_Sp_Podcast"(
    action text,
    activestatus int DEFAULT 0,
    displayforuserorpublic int DEFAULT 0,
    displayonhome int DEFAULT 0,
    displayorder int DEFAULT 0,
    podcastaudiolink text DEFAULT '',
    podcastcontentid int DEFAULT 0,
    podcastdescription text DEFAULT '',
    podcastid int DEFAULT 0,
    podcastimages text DEFAULT '',
    podcastname text DEFAULT '',
    podcastnameurl text DEFAULT '',
    podcastpunchline text DEFAULT '',
    posteddate timestamp DEFAULT now(),
    updatedby text DEFAULT ''
) RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
    c refcursor := 'c';
    n int;
BEGIN
    IF action = 'SelectAllPodcast' THEN
        OPEN c FOR SELECT * FROM "Podcast"
            WHERE podcastname = '' OR strpos(lower("PodcastName"), lower(podcastname)) > 0
            ORDER BY "DisplayOrder", "PodcastID";
        RETURN NEXT c;
    ELSIF action = 'SelectAllPodcastForDD' THEN
        OPEN c FOR SELECT "PodcastID", "PodcastName" FROM "Podcast" ORDER BY "PodcastName";
        RETURN NEXT c;
    ELSIF action = 'SelectPodcastByID' THEN
        OPEN c FOR SELECT * FROM "Podcast" WHERE "PodcastID" = podcastid;
        RETURN NEXT c;
    ELSIF action = 'SaveNewPodcast' THEN
        INSERT INTO "Podcast" ("PodcastName", "PodcastNameURL", "PodcastImages", "DisplayOrder", "ActiveStatus",
            "PodcastAudioLink", "PodcastDescription", "DisplayOnHome", "DisplayForUserOrPublic", "PodcastPunchLine")
        VALUES (podcastname, podcastnameurl, podcastimages, displayorder, activestatus,
            podcastaudiolink, podcastdescription, displayonhome, displayforuserorpublic, podcastpunchline)
        RETURNING "PodcastID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdatePodcastByID' THEN
        UPDATE "Podcast" SET "PodcastName" = podcastname, "PodcastNameURL" = podcastnameurl, "PodcastImages" = podcastimages,
            "DisplayOrder" = displayorder, "ActiveStatus" = activestatus, "PodcastAudioLink" = podcastaudiolink,
            "PodcastDescription" = podcastdescription, "DisplayOnHome" = displayonhome,
            "DisplayForUserOrPublic" = displayforuserorpublic, "PodcastPunchLine" = podcastpunchline
        WHERE "PodcastID" = podcastid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdatePodcastDisplayOrder' THEN
        UPDATE "Podcast" SET "DisplayOrder" = displayorder WHERE "PodcastID" = podcastid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'DeletPodcastByID' THEN
        DELETE FROM "Podcast" WHERE "PodcastID" = podcastid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectMaxDisplayOrder' THEN
        OPEN c FOR SELECT COALESCE(MAX("DisplayOrder"), 0) FROM "Podcast";
        RETURN NEXT c;
    ELSIF action = 'UpdateStatusInBulkByAdmin' THEN
        UPDATE "Podcast" SET "ActiveStatus" = CASE WHEN "ActiveStatus" = 1 THEN 0 ELSE 1 END, "UpdatedBy" = updatedby
        WHERE "PodcastID" = ANY (string_to_array(podcastname, ',')::int[]);
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SaveNewPodcastByAPI' THEN
        INSERT INTO "Podcast" ("PodcastContentID", "PodcastName", "PodcastNameURL", "PodcastImages", "PodcastAudioLink",
            "PodcastDescription", "ActiveStatus", "DisplayForUserOrPublic", "PostedDate", "PodcastPunchLine", "UpdatedBy")
        VALUES (podcastcontentid, podcastname, podcastnameurl, podcastimages, podcastaudiolink,
            podcastdescription, activestatus, displayforuserorpublic, posteddate, podcastpunchline, updatedby)
        RETURNING "PodcastID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectAllActivePodcastFroFrontEndListing' THEN
        OPEN c FOR SELECT * FROM "Podcast" WHERE "ActiveStatus" = 1 AND ("DisplayForUserOrPublic" = 0 OR displayforuserorpublic = 1)
            ORDER BY "DisplayOrder", "PodcastID";
        RETURN NEXT c;
    END IF;
END
$$;
