CREATE OR REPLACE FUNCTION "Mst_Sp_Subscribe"(
    action text,
    emailid text DEFAULT '',
    posteddate timestamp DEFAULT now(),
    subscribeid int DEFAULT 0
) RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
    c refcursor := 'c';
    n int;
BEGIN
    IF action = 'SelectAllSubscriptiondata' THEN
        OPEN c FOR SELECT * FROM "Subscribe" ORDER BY "PostedDate" DESC, "SubscribeID" DESC;
        RETURN NEXT c;
    ELSIF action = 'DeleteSubscriptionDataBySubscriptionID' THEN
        DELETE FROM "Subscribe" WHERE "SubscribeID" = subscribeid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'ExportEmailIDsintoExcel' THEN
        OPEN c FOR SELECT "EmailID" FROM "Subscribe" ORDER BY "PostedDate" DESC, "SubscribeID" DESC;
        RETURN NEXT c;
    ELSIF action = 'SelectAllSubscribeUserDataFormail' THEN
        OPEN c FOR SELECT "EmailID", "SubscribeID" FROM "Subscribe" ORDER BY "EmailID";
        RETURN NEXT c;
    ELSIF action = 'SelectRecent5Subscriptiondata' THEN
        OPEN c FOR SELECT * FROM "Subscribe" ORDER BY "PostedDate" DESC, "SubscribeID" DESC LIMIT 5;
        RETURN NEXT c;
    ELSIF action = 'SaveNewSubscribeData' THEN
        INSERT INTO "Subscribe" ("EmailID", "PostedDate") VALUES (emailid, posteddate) RETURNING "SubscribeID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    END IF;
END
$$;
