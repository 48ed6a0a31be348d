CREATE OR REPLACE FUNCTION "Mst_Sp_Team"(
    action text,
    activestatus int DEFAULT 0,
    displayonhome int DEFAULT 0,
    displayorder int DEFAULT 0,
    teamid int DEFAULT 0,
    teamimages text DEFAULT '',
    teamlinkedinlink text DEFAULT '',
    teammessage text DEFAULT '',
    teamname text DEFAULT '',
    teamnameurl text DEFAULT '',
    teamtwitterlink text DEFAULT '',
    teamtype text DEFAULT '',
    updatedby text DEFAULT ''
) RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
    c refcursor := 'c';
    n int;
BEGIN
    IF action = 'SelectAllTeam' THEN
        OPEN c FOR SELECT * FROM "TeamData"
            WHERE teamname = '' OR strpos(lower("TeamName"), lower(teamname)) > 0 ORDER BY "DisplayOrder", "TeamID";
        RETURN NEXT c;
    ELSIF action = 'SelectAllTeamForDD' THEN
        OPEN c FOR SELECT "TeamID", "TeamName" FROM "TeamData" ORDER BY "TeamName";
        RETURN NEXT c;
    ELSIF action = 'SelectTeamByID' THEN
        OPEN c FOR SELECT * FROM "TeamData" WHERE "TeamID" = teamid;
        RETURN NEXT c;
    ELSIF action = 'SaveNewTeam' THEN
        INSERT INTO "TeamData" ("TeamName", "TeamNameURL", "TeamImages", "DisplayOrder", "ActiveStatus", "DisplayOnHome",
            "TeamType", "TeamLinkedInLink", "TeamTwitterLink", "TeamMessage")
        VALUES (teamname, teamnameurl, teamimages, displayorder, activestatus, displayonhome,
            teamtype, teamlinkedinlink, teamtwitterlink, teammessage) RETURNING "TeamID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateTeamByID' THEN
        UPDATE "TeamData" SET "TeamName" = teamname, "TeamNameURL" = teamnameurl, "TeamImages" = teamimages,
            "DisplayOrder" = displayorder, "ActiveStatus" = activestatus, "DisplayOnHome" = displayonhome,
            "TeamType" = teamtype, "TeamLinkedInLink" = teamlinkedinlink, "TeamTwitterLink" = teamtwitterlink,
            "TeamMessage" = teammessage
        WHERE "TeamID" = teamid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateTeamDisplayOrder' THEN
        UPDATE "TeamData" SET "DisplayOrder" = displayorder WHERE "TeamID" = teamid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'DeletTeamByID' THEN
        DELETE FROM "TeamData" WHERE "TeamID" = teamid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectMaxDisplayOrder' THEN
        OPEN c FOR SELECT COALESCE(MAX("DisplayOrder"), 0) FROM "TeamData";
        RETURN NEXT c;
    ELSIF action = 'UpdateStatusInBulkByAdmin' THEN
        UPDATE "TeamData" SET "ActiveStatus" = CASE WHEN "ActiveStatus" = 1 THEN 0 ELSE 1 END, "UpdatedBy" = updatedby
        WHERE "TeamID" = ANY (string_to_array(teamname, ',')::int[]);
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectAllActiveTeamDataForFrontEndListing' THEN
        OPEN c FOR SELECT * FROM "TeamData" WHERE "ActiveStatus" = 1 ORDER BY "DisplayOrder", "TeamID";
        RETURN NEXT c;
    END IF;
END
$$;
