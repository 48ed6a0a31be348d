CREATE OR REPLACE FUNCTION "Mst_Sp_ConclusionPaperUserType"(
    action text,
    conclusionpaperid int DEFAULT 0,
    usertypeid int DEFAULT 0
) RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
    c refcursor := 'c';
    n int;
BEGIN
    IF action = 'SaveConclusionPaperUserType' THEN
        INSERT INTO "ConclusionPaperUserType" ("UserTypeID", "ConclusionPaperID") VALUES (usertypeid, conclusionpaperid)
        RETURNING "ConclusionPaperUserTypeID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectConclusionPaperUserTypeDataByConclusionPaperID' THEN
        OPEN c FOR SELECT l.*, u."UserTypeName" FROM "ConclusionPaperUserType" l
            LEFT JOIN "UserType" u ON u."UserTypeID" = l."UserTypeID"
            WHERE l."ConclusionPaperID" = conclusionpaperid ORDER BY l."ConclusionPaperUserTypeID";
        RETURN NEXT c;
    ELSIF action = 'DeleteConclusionPaperUserTypeDataByConclusionPaperID' THEN
        DELETE FROM "ConclusionPaperUserType" WHERE "ConclusionPaperID" = conclusionpaperid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    END IF;
END
$$;
