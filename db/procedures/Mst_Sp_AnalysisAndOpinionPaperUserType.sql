CREATE OR REPLACE FUNCTION "Mst_Sp_AnalysisAndOpinionPaperUserType"(
    action text,
    analysisandopinionpaperid int DEFAULT 0,
    usertypeid int DEFAULT 0
) RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
    c refcursor := 'c';
    n int;
BEGIN
    IF action = 'SaveAnalysisAndOpinionPaperUserType' THEN
        INSERT INTO "AnalysisAndOpinionPaperUserType" ("UserTypeID", "AnalysisAndOpinionPaperID") VALUES (usertypeid, analysisandopinionpaperid)
        RETURNING "AnalysisAndOpinionPaperUserTypeID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectAnalysisAndOpinionPaperUserTypeDataByAnalysisAndOpinionPaperID' THEN
        OPEN c FOR SELECT l.*, u."UserTypeName" FROM "AnalysisAndOpinionPaperUserType" l
            LEFT JOIN "UserType" u ON u."UserTypeID" = l."UserTypeID"
            WHERE l."AnalysisAndOpinionPaperID" = analysisandopinionpaperid ORDER BY l."AnalysisAndOpinionPaperUserTypeID";
        RETURN NEXT c;
    ELSIF action = 'DeleteAnalysisAndOpinionPaperUserTypeDataByAnalysisAndOpinionPaperID' THEN
        DELETE FROM "AnalysisAndOpinionPaperUserType" WHERE "AnalysisAndOpinionPaperID" = analysisandopinionpaperid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    END IF;
END
$$;
